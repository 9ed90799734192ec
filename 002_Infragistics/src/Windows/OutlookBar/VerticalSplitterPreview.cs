namespace Infragistics.Windows.OutlookBar
{
	#region Using directives

	using System.Windows;
	using System.Windows.Controls;

	#endregion // Using directives

	/// <summary>
	/// A control showing the preview of the vertical splitter
	/// </summary>
	public class VerticalSplitterPreview : Control
	{
		#region Constructor

		/// <summary>
		/// Points the default style key at this type so the theme's implicit style supplies the
		/// preview's look.
		/// </summary>
		static VerticalSplitterPreview()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(VerticalSplitterPreview), new FrameworkPropertyMetadata(typeof(VerticalSplitterPreview)));
		}
		#endregion Constructor
	}
}
