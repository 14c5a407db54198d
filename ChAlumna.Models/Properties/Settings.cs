/*
 * Application-scoped settings holding the sq_dortano connection string. A default value is used
 * when the configuration file has none. Program reads it by its full settings name from the
 * connectionStrings section.
 */
namespace ChAlumna.Models.Properties
{
	internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the single instance so it can be read from several threads.
		/// </summary>
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}
		
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
		[global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=sq_dortano;Integrated Security=True")]
		public string sq_dortanoConnectionString
		{
			get
			{
				// Looks the value up by the property's own name through the base class indexer.
				return ((string)(this["sq_dortanoConnectionString"]));
			}
		}
	}
}
