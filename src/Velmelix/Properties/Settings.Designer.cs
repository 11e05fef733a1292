using System.CodeDom.Compiler;
using System.Configuration;

namespace velmelix.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
	public sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		public static global::velmelix.Properties.Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}

		private static global::velmelix.Properties.Settings defaultInstance = ((global::velmelix.Properties.Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new global::velmelix.Properties.Settings())));
	}
}
