namespace Infragistics.Windows.OutlookBar
{
    /// <summary>
    /// Specifies the vertical location of the OverflowPane splitter.  'Left' or 'Right'
    /// </summary>
    public enum VerticalSplitterLocation
    {
        /// <summary>
        /// Locate the overflow windows pane splitter to the left hand side of the XamOutlookBar
        /// </summary>
        Left,

        /// <summary>
        /// Locate the overflow windows panes splitter to the right hand side of the XamOutlookBar
        /// </summary>
        Right
    }
}
