namespace Infragistics.Windows.OutlookBar
{
    /// <summary>
    /// Specifies how to deal with pane resizing operations using a GridSplitter
    /// </summary>
    public enum SplitterResizeMode
    {
        /// <summary>
        /// Pane resize operations will not be applied until the mouse is released
        /// or the Escape Key is pressed which causes the operation to be cancelled
        /// </summary>
        Deferred,

        /// <summary>
        /// Pane resizing operations are applied immediately and held locally.  No
        /// operation cancel support is available.
        /// </summary>
        Immediate
    }
}
