/*
 * Holds optional display settings for a config entry, where null fields set nothing. CustomDrawer
 * takes a delegate, such as AddsDrawer.Draw, that renders the entry.
 */
using System;
using BepInEx.Configuration;

namespace Meltemex.BountiesAdds
{
    public class ConfigurationManagerAttributes
    {
        public Action<ConfigEntryBase> CustomDrawer;
        public bool? ShowRangeAsPercent;
        public int? Order;
        public bool? Browsable;
        public string Category;
        public object DefaultValue;
        public bool? HideDefaultButton;
        public bool? HideSettingName;
        public string DispName;
        public bool? IsAdvanced;
        public Func<object, string> ObjToStr;
        public Func<string, object> StrToObj;
    }
}
