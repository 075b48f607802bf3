/*
 * Holds the program's per-user settings. Each property reads and writes the
 * ApplicationSettingsBase indexer under its own name, and its attribute supplies the value used
 * until the user saves another. Default hands every caller the one synchronized instance. The
 * string settings are URL templates, some with numbered placeholders in the String.Format style
 * and some with named ones such as {link}, {name} and {table}, so a changed value must keep the
 * placeholders of its kind.
 */
namespace callalio.explorer.windows.Properties
{
    /// <summary>
    /// User settings of the program, saved per user by the default settings provider.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized marks this instance so that access to its values is locked, letting threads
        /// share the one object. It returns that same object, which is why the cast to Settings
        /// succeeds.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public override void Save()
        {
            // Mono saves a setting that still holds its default as an empty value, which reads
            // back empty on the next start; assigning each its own value first keeps it.
            foreach (global::System.Configuration.SettingsProperty lProperty in Properties)
                this[lProperty.Name] = this[lProperty.Name];
            base.Save();
        }

        /// <summary>
        /// {0} takes the link's base address; for base B the default requests
        /// B/api/now/table/sys_user?sysparm_limit=1, a single user record.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}/api/now/table/sys_user?sysparm_limit=1")]
        public string LinkConnect
        {
            get { return ((string)(this["LinkConnect"])); }
            set { this["LinkConnect"] = value; }
        }

        /// <summary>
        /// The default is a caption and a URL template joined by '|': caption Tables, then a
        /// template with {0} as the link base and a field list of sys_id, name, label, super_class
        /// and sys_class_name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tables|{0}/api/now/table/sys_db_object?sysparm_fields=sys_id,name,label,super_class,sys_class_name")]
        public string LinkLoad
        {
            get { return ((string)(this["LinkLoad"])); }
            set { this["LinkLoad"] = value; }
        }

        /// <summary>
        /// Several entries joined by ';', each with three '|' parts: caption, URL template and a
        /// last part, such as Fields, the sys_dictionary query with name={name}, and element.
        /// Unlike LinkLoad it uses the named {link} and {name}.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Fields|{link}/api/now/table/sys_dictionary?sysparm_query=name={name}|element;UI Action|{link}/api/now/table/sys_ui_action?sysparm_query=table={name}|name;Business Rule|{link}/api/now/table/sys_script?sysparm_query=collection={name}|name")]
        public string LinkLoadTable
        {
            get { return ((string)(this["LinkLoadTable"])); }
            set { this["LinkLoadTable"] = value; }
        }

        /// <summary>
        /// Four numbered slots in URL order: base, table, limit, offset. With B, incident, 50 and
        /// 100 it gives B/api/now/table/incident?sysparm_limit=50&amp;sysparm_offset=100.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}/api/now/table/{1}?sysparm_limit={2}&sysparm_offset={3}")]
        public string BrowersUserTemplate
        {
            get { return ((string)(this["BrowersUserTemplate"])); }
            set { this["BrowersUserTemplate"] = value; }
        }

        /// <summary>
        /// For table incident and base B the default gives B/incident_list.do.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{link}/{table}_list.do")]
        public string BrowersTableList
        {
            get { return ((string)(this["BrowersTableList"])); }
            set { this["BrowersTableList"] = value; }
        }

        /// <summary>
        /// Points at the sys_db_object list filtered by name={table}; table incident gives
        /// B/sys_db_object_list.do?sysparm_query=name=incident.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{link}/sys_db_object_list.do?sysparm_query=name={table}")]
        public string BrowersTableConfig
        {
            get { return ((string)(this["BrowersTableConfig"])); }
            set { this["BrowersTableConfig"] = value; }
        }

        /// <summary>
        /// Unlike the templates above it has no {link} placeholder, only a page name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sys.scripts.do")]
        public string ScriptPage
        {
            get { return ((string)(this["ScriptPage"])); }
            set { this["ScriptPage"] = value; }
        }

        /// <summary>
        /// The cast works because the base class converts the stored text to the property's
        /// declared type, int here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public int BrowersTimeout
        {
            get { return ((int)(this["BrowersTimeout"])); }
            set { this["BrowersTimeout"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public int BrowersGridLimit
        {
            get { return ((int)(this["BrowersGridLimit"])); }
            set { this["BrowersGridLimit"] = value; }
        }

        /// <summary>
        /// Only the value and its default of 100 are set here, with no range enforced, so zero or
        /// negative values are stored as given.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int FindMax
        {
            get { return ((int)(this["FindMax"])); }
            set { this["FindMax"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("list")]
        public string ViewMode
        {
            get { return ((string)(this["ViewMode"])); }
            set { this["ViewMode"] = value; }
        }

        /// <summary>
        /// Bool defaults are the strings True and False, which the base class parses into bool on
        /// load.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ViewTreeView
        {
            get { return ((bool)(this["ViewTreeView"])); }
            set { this["ViewTreeView"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ViewStatusBar
        {
            get { return ((bool)(this["ViewStatusBar"])); }
            set { this["ViewStatusBar"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ViewMenuLock
        {
            get { return ((bool)(this["ViewMenuLock"])); }
            set { this["ViewMenuLock"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ViewMenuShow
        {
            get { return ((bool)(this["ViewMenuShow"])); }
            set { this["ViewMenuShow"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ViewMinOnClose
        {
            get { return ((bool)(this["ViewMinOnClose"])); }
            set { this["ViewMinOnClose"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FindActive
        {
            get { return ((bool)(this["FindActive"])); }
            set { this["FindActive"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ViewExplorer
        {
            get { return ((bool)(this["ViewExplorer"])); }
            set { this["ViewExplorer"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ViewSeleniumCmd
        {
            get { return ((bool)(this["ViewSeleniumCmd"])); }
            set { this["ViewSeleniumCmd"] = value; }
        }
    }
}
