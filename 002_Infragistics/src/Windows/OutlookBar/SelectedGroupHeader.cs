namespace Infragistics.Windows.OutlookBar
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;

	/// <summary>  
	/// SelectedGroupHeader  
	/// </summary>
	public class SelectedGroupHeader : ContentControl
	{
		#region Member Variables

		/// <summary>
		/// Stays null until a template supplies a ToggleButton named MinimizeButton, so callers
		/// must tolerate its absence.
		/// </summary>
		private ToggleButton _tgButtonMinimize = null;

		#endregion // Member Variables

		#region Constructor

		static SelectedGroupHeader()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SelectedGroupHeader), new FrameworkPropertyMetadata(typeof(SelectedGroupHeader)));
		}
		#endregion Constructor

		#region Base class overrides

		/// <summary>
		/// Called when the template has been applied
		/// </summary>
		/// <remarks>
		/// <p class="body">Derived classes can override this method to get to the template children of the control. This method is automatically called 
		/// when the template has been applied to the control.</p></remarks>
		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// A missing part or one of another type leaves the field null instead of throwing, so
			// templates may omit the toggle.
			_tgButtonMinimize = GetTemplateChild("MinimizeButton") as ToggleButton;
		}
		#endregion // Base class overrides

		#region Methods

		#region Internal Methods
		internal void SetIsMinimized(bool isMinimized)
		{
			// Calls made before the template is applied, or with a template lacking the toggle,
			// are dropped rather than replayed later.
			if (null != _tgButtonMinimize)
				_tgButtonMinimize.IsChecked = isMinimized;
		}
		#endregion // Internal Methods

		#endregion // Methods

	}
}
