using System.Windows;

namespace Infragistics.Windows.OutlookBar
{
    /// <summary>
    /// Enumeration of where a group is located in the OutlookBar
    /// </summary>
    public enum OutlookBarGroupLocation
    {
        /// <summary>
        /// Group is not relative to the parent OutlookBar.
        /// </summary>
        None = 0,

        /// <summary>
        /// Group is in the navigation group area of the OutlookBar.
        /// </summary>
        NavigationGroupArea,

        /// <summary>
        /// Group is in the overflow of OutlookBar.
        /// </summary>
        OverflowArea,

        /// <summary>
        /// Group is in the context menu for the Overflow area.
        /// </summary>
        OverflowContextMenu
    }
}
