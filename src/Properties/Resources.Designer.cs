namespace callalio.explorer.windows.Properties
{
    /// <summary>
    /// Strongly typed access to the images and pages in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("callalio.explorer.windows.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Chrome
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Chrome"))); }
        }

        internal static global::System.Drawing.Bitmap arrow_left_blue
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_left_blue"))); }
        }

        internal static global::System.Drawing.Bitmap arrow_right_blue
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_right_blue"))); }
        }

        internal static global::System.Drawing.Bitmap clipboard_next
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("clipboard_next"))); }
        }

        internal static global::System.Drawing.Bitmap copy
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("copy"))); }
        }

        internal static global::System.Drawing.Bitmap delete2
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete2"))); }
        }

        internal static global::System.Drawing.Bitmap disk_blue
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("disk_blue"))); }
        }

        internal static global::System.Drawing.Bitmap disk_blue_error
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("disk_blue_error"))); }
        }

        internal static global::System.Drawing.Bitmap disk_blue_information
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("disk_blue_information"))); }
        }

        internal static global::System.Drawing.Bitmap disk_blue_ok
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("disk_blue_ok"))); }
        }

        internal static global::System.Drawing.Bitmap document_plain
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("document_plain"))); }
        }

        internal static global::System.Drawing.Bitmap earth2
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("earth2"))); }
        }

        internal static global::System.Drawing.Bitmap earth_connection
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("earth_connection"))); }
        }

        internal static global::System.Drawing.Bitmap earth_delete
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("earth_delete"))); }
        }

        internal static global::System.Drawing.Bitmap earth_preferences
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("earth_preferences"))); }
        }

        internal static global::System.Drawing.Bitmap find
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("find"))); }
        }

        internal static global::System.Drawing.Bitmap folder_document
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("folder_document"))); }
        }

        internal static global::System.Drawing.Bitmap funnel
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("funnel"))); }
        }

        internal static global::System.Drawing.Bitmap gear1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("gear1"))); }
        }

        internal static global::System.Drawing.Bitmap help_earth
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("help_earth"))); }
        }

        internal static global::System.Drawing.Bitmap icon_loading_small
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_loading_small"))); }
        }

        internal static global::System.Drawing.Bitmap media_play_green
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("media_play_green"))); }
        }

        internal static global::System.Drawing.Bitmap media_stop_red
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("media_stop_red"))); }
        }

        internal static global::System.Drawing.Bitmap preferences
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("preferences"))); }
        }

        internal static global::System.Drawing.Bitmap refresh
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("refresh"))); }
        }

        internal static global::System.Drawing.Bitmap replace2
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("replace2"))); }
        }

        internal static global::System.Drawing.Bitmap row1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("row1"))); }
        }

        internal static global::System.Drawing.Bitmap save_as
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("save_as"))); }
        }

        internal static global::System.Drawing.Bitmap scroll
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("scroll"))); }
        }

        internal static global::System.Drawing.Bitmap server_add
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("server_add"))); }
        }

        internal static global::System.Drawing.Bitmap star_grey
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("star_grey"))); }
        }

        internal static global::System.Drawing.Bitmap star_yellow
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("star_yellow"))); }
        }

        internal static global::System.Drawing.Bitmap star_yellow_delete
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("star_yellow_delete"))); }
        }

        internal static global::System.Drawing.Bitmap table1
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("table1"))); }
        }

        internal static global::System.Drawing.Bitmap text_tree
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("text_tree"))); }
        }

        internal static string ChromeLoad
        {
            get { return ResourceManager.GetString("ChromeLoad"); }
        }

        internal static string v360html
        {
            get { return ResourceManager.GetString("v360html"); }
        }
    }
}
