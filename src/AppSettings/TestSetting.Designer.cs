namespace AppSettings
{
    public class TestSetting : global::System.Configuration.ApplicationSettingsBase
    {
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Model O Wireless")]
        public string SelectModelNo
        {
            get
            {
                return ((string)(this["SelectModelNo"]));
            }
            set
            {
                this["SelectModelNo"] = value;
            }
        }
    }
}
