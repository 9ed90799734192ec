/*
 * Defines compile-time string constants: one version string and nine feature names, all internal
 * to the assembly and grouped in a static class that cannot be instantiated.
 */
#region Using directives
#endregion // Using directives	
namespace Infragistics
{
	/// <summary>
	/// This class holds the feature names and the version used for licensing.
	/// </summary>
	internal static class FeatureInfo
	{
		#region Member Variables
		internal const string Version_9_2 = "9.2";

		/// <summary>
		/// Each feature-name value below matches its identifier suffix exactly, except
		/// DataValueChanged.
		/// </summary>
		internal const string FeatureName_CrossBandGrouping = "CrossBandGrouping";
		internal const string FeatureName_IDataErrorInfo = "IDataErrorInfo";
		internal const string FeatureName_FieldChooser = "FieldChooser";
		internal const string FeatureName_ClipboardSupport = "ClipboardSupport";
		/// <summary>
		/// The value omits the Event suffix of the constant name, so text comparisons must use
		/// DataValueChanged.
		/// </summary>
		internal const string FeatureName_DataValueChangedEvent = "DataValueChanged";
		internal const string FeatureName_FieldSizing = "FieldSizing";
		internal const string FeatureName_RecordFixing = "RecordFixing";
		internal const string FeatureName_ExcelExporter = "ExcelExporter";
		internal const string FeatureName_EnhancedGridView = "EnhancedGridView";
		#endregion // Member Variables
	}
}
