/*
 * Keeps a per-user XML store of server links, their favorites and scripts in one shared DataSet,
 * and turns it into WinForms tree nodes. doInit must run first, because it sets ExplorerPath,
 * ExplorerFile and Explorer, which every other store method reads. Link edits go through
 * doLinkSync, which updates the DataSet and rewrites the whole file each time. Server data is
 * fetched as JSON with the link's credentials through MyWebClient, and Tabulate or TabulateRow
 * flatten it into a DataTable or DataRow. The remaining helpers walk a tree node's parents to find
 * the nearest link, table, item or favorite by the type of its Tag.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using callalio.explorer.windows.Classes;
using callalio.explorer.windows.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;


namespace callalio.explorer.windows
{
    public static class ClassGlobal
    {
        /// <summary>
        /// In-memory copy of Explorer.xml, shared by every method here; it is null until doInit
        /// runs.
        /// </summary>
        public static DataSet Explorer;
        /// <summary>
        /// Starts as a bare file name and is replaced by the full path inside ExplorerPath when
        /// doInit runs.
        /// </summary>
        public static String ExplorerFile = "Explorer.xml";
        public static String ExplorerPath;
        public static List<ClassLink> LinksOpen = new List<ClassLink>();
        /// <summary>
        /// WebClient whose request timeout is set in seconds rather than milliseconds.
        /// </summary>
        private class MyWebClient : WebClient
        {
            public int Timeout = 60;
            protected override WebRequest GetWebRequest(Uri uri)
            {
                WebRequest w = base.GetWebRequest(uri);
                // Converts seconds to the milliseconds WebRequest expects, e.g. the default 60
                // becomes 60000; callers overwrite Timeout, so their timeout values are also in
                // seconds.
                w.Timeout = Timeout * 1000;
                return w;
            }
        }

        public struct Link
        {
            public String sys_id;
            public String name;
            public String link;
            public String username;
            public String password;
            public DataSet cache;
        }

        /// <summary>
        /// UTF-8 Base64 with the trailing '=' padding removed, e.g. "ab" gives "YWI=" and then
        /// "YWI".
        /// </summary>
        public static String Base64Encode(String plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes).Replace("=", "");
        }

        /// <summary>
        /// Passwords are kept in Explorer.xml encrypted for the current user (DPAPI), as Base64.
        /// </summary>
        public static String ProtectPassword(String iPassword)
        {
            // No extra entropy is passed and the scope is CurrentUser, so only the same Windows
            // account can decrypt the value.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(iPassword), null, DataProtectionScope.CurrentUser));
        }

        /// <summary>
        /// A value that does not decrypt was saved in plain text and is returned as it is.
        /// </summary>
        public static String UnprotectPassword(String iStored)
        {
            // Text that is not Base64 throws FormatException and text that does not decrypt throws
            // CryptographicException; both land in the catch.
            try { return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(iStored), null, DataProtectionScope.CurrentUser)); }
            catch (Exception) { return iStored; }
        }

        public static void doInit()
        {
            // Store folder is LocalApplicationData\ProductName\, and it is created if it does not
            // exist.
            ExplorerPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\" + Application.ProductName + "\\";
            if (!System.IO.Directory.Exists(ExplorerPath)) { System.IO.Directory.CreateDirectory(ExplorerPath); }
            ExplorerFile = ExplorerPath + "Explorer.xml";
            Explorer = new DataSet();
            if (System.IO.File.Exists(ExplorerFile))
            {
                // An existing file is loaded as is and the method returns, so the Links table is
                // only built here for a fresh file.
                Explorer.ReadXml(ExplorerFile);
                return;
            }
            Explorer.DataSetName = "Explorer";
            DataTable L_Links = new DataTable();
            L_Links.TableName = "Links";
            L_Links.Columns.Add("sys_id");
            L_Links.Columns.Add("sys_class_name");
            L_Links.Columns.Add("name");
            L_Links.Columns.Add("link");
            L_Links.Columns.Add("username");
            L_Links.Columns.Add("password");
            Explorer.Tables.Add(L_Links);
            // WriteXml leaves out a table with no rows, so a freshly written file reads back
            // without a Links table; this is why doLinks and doLinkSync check for it.
            Explorer.WriteXml(ExplorerFile);
        }

        public static void doOpenURL(String iURL)
        {
            // Mono's shell execute does not pass a URL on to xdg-open, so off Windows it is
            // handed to xdg-open directly.
            if (Environment.OSVersion.Platform == PlatformID.Unix) { System.Diagnostics.Process.Start("xdg-open", iURL); return; }
            // On Windows the URL is passed to Process.Start alone, and the shell opens it with its
            // associated handler.
            System.Diagnostics.Process.Start(iURL);
        }
        public static DataTable doConnect(ClassLink iLink)
        {
            // LinkConnect is formatted with the link as {0}, and getWebTable then also replaces
            // any {link} text.
            return getWebTable(iLink, String.Format(Settings.Default.LinkConnect, iLink.link));
        }
        /// <summary>
        /// Builds one root node per stored link row, each tagged with a ClassLink that also carries
        /// that link's favorites; it returns an empty array when no Links table exists.
        /// </summary>
        public static TreeNode[] doLinks()
        {
            TreeNode[] L_Nodes = new TreeNode[0];
            if (Explorer.Tables["Links"] != null)
            {
                L_Nodes = new TreeNode[Explorer.Tables["Links"].Rows.Count];
                for (int i = 0; i < Explorer.Tables["Links"].Rows.Count; i++)
                {
                    L_Nodes[i] = new TreeNode();
                    DataRow L_Row = Explorer.Tables["Links"].Rows[i];
                    ClassLink L_Link = new ClassLink(L_Row);
                    // Each link's favorites live in their own table named "Fav" plus the link's
                    // sys_id.
                    String L_Table = "Fav" + L_Link.sys_id;
                    if (Explorer.Tables[L_Table] != null)
                    {
                        foreach (DataRow L_Favorit in Explorer.Tables[L_Table].Rows)
                        { L_Link.Favorites.Add(new ClassFav(L_Favorit)); }
                    }
                    L_Nodes[i].Text = L_Row["name"].ToString();
                    L_Nodes[i].Tag = L_Link;
                    L_Nodes[i].ImageKey = "server_connection";
                    L_Nodes[i].SelectedImageKey = "server_connection";
                    // A placeholder child whose text is "empty" and whose Tag is null, so the tree
                    // shows the link as expandable.
                    L_Nodes[i].Nodes.Add("empty");
                    L_Nodes[i].Collapse();
                }
            }
            return L_Nodes;
        }
        /// <summary>
        /// Inserts or updates the link row that matches iLink.sys_id, then replaces the link's
        /// favorites table with one rebuilt from iLink.Favorites and saves the whole DataSet to
        /// ExplorerFile.
        /// </summary>
        public static DataRow doLinkSync(ClassLink iLink)
        {
            DataRow L_Row = null;
            // Recreates the Links table with the same columns as doInit when the file was loaded
            // without one.
            if (Explorer.Tables["Links"] == null)
            {
                DataTable L_Links = new DataTable();
                L_Links.TableName = "Links";
                L_Links.Columns.Add("sys_id");
                L_Links.Columns.Add("sys_class_name");
                L_Links.Columns.Add("name");
                L_Links.Columns.Add("link");
                L_Links.Columns.Add("username");
                L_Links.Columns.Add("password");
                Explorer.Tables.Add(L_Links);
            }
            if (Explorer.Tables["Links"] != null)
            {
                Boolean L_Exist = false;
                for (int i = 0; i < Explorer.Tables["Links"].Rows.Count; i++)
                {
                    // Every row with a matching sys_id is updated, and L_Row keeps the last match.
                    if (Explorer.Tables["Links"].Rows[i]["sys_id"].ToString() == iLink.sys_id.ToString())
                    {
                        Explorer.Tables["Links"].Rows[i]["name"] = iLink.name;
                        Explorer.Tables["Links"].Rows[i]["link"] = iLink.link;
                        Explorer.Tables["Links"].Rows[i]["username"] = iLink.username;
                        // The password is stored encrypted; ProtectPassword is applied to whatever
                        // value iLink.password holds at this point.
                        Explorer.Tables["Links"].Rows[i]["password"] = ProtectPassword(iLink.password);
                        L_Exist = true;
                        L_Row = Explorer.Tables["Links"].Rows[i];

                    }
                }
                if (!L_Exist)
                {
                    DataRow L_NewRow = Explorer.Tables["Links"].NewRow();
                    L_NewRow["sys_class_name"] = "link";
                    L_NewRow["sys_id"] = iLink.sys_id;
                    L_NewRow["name"] = iLink.name;
                    L_NewRow["link"] = iLink.link;
                    L_NewRow["username"] = iLink.username;
                    L_NewRow["password"] = ProtectPassword(iLink.password);
                    Explorer.Tables["Links"].Rows.Add(L_NewRow);
                    L_Row = L_NewRow;
                }
                // The favorites table is always rebuilt from scratch, so a favorite dropped from
                // iLink.Favorites disappears from the file on the next save.
                String L_Table = "Fav" + iLink.sys_id;
                DataTable L_Favorites = new DataTable();
                L_Favorites.TableName = L_Table;
                L_Favorites.Columns.Add("sys_id");
                L_Favorites.Columns.Add("sys_class_name");
                L_Favorites.Columns.Add("name");
                L_Favorites.Columns.Add("row");
                foreach (ClassFav L_Fav in iLink.Favorites)
                {
                    DataRow L_FavRow = L_Favorites.NewRow();
                    ClassTable L_TagTable = L_Fav.Tag as ClassTable;
                    L_FavRow["sys_id"] = L_Fav.sys_id;
                    // The type name comes from the Tag's ToString, and only a ClassTable tag gets
                    // its XML kept in the row column; any other tag gets an empty string.
                    L_FavRow["sys_class_name"] = L_Fav.Tag.ToString();
                    L_FavRow["name"] = L_Fav.name;
                    L_FavRow["row"] = (L_TagTable != null) ? L_TagTable.ToXML() : "";
                    L_Favorites.Rows.Add(L_FavRow);
                    // L_Row is overwritten here, so the method returns the last favorite row when
                    // the link has favorites and the link row otherwise.
                    L_Row = L_FavRow;
                }
                // An existing table with the same name is removed first, because adding a second
                // table with that name to the DataSet would throw.
                if (Explorer.Tables[L_Table] != null) { Explorer.Tables.Remove(L_Table); }
                Explorer.Tables.Add(L_Favorites);
                Explorer.WriteXml(ExplorerFile);
            }
            return L_Row;
        }
        /// <summary>
        /// Deletes the first Links row whose sys_id matches and saves; it returns false when there
        /// is no Links table or no match.
        /// </summary>
        public static Boolean doLinkSync(ClassLink iLink, Boolean iRemove)
        {
            if (Explorer.Tables["Links"] != null)
            {
                for (int i = 0; i < Explorer.Tables["Links"].Rows.Count; i++)
                {
                    if (Explorer.Tables["Links"].Rows[i]["sys_id"].ToString() == iLink.sys_id.ToString())
                    {
                        // Delete marks the row as deleted, and WriteXml writes only current rows,
                        // so the link no longer appears in the saved file.
                        Explorer.Tables["Links"].Rows[i].Delete();
                        Explorer.WriteXml(ExplorerFile);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the "Fav" plus sys_id table and wraps each row as a ClassFav around a ClassTable,
        /// with the row's name as node text.
        /// </summary>
        public static TreeNode[] doFavs(ClassLink iLink)
        {
            TreeNode[] L_Nodes = new TreeNode[0];
            String L_Table = "Fav" + iLink.sys_id;
            if (Explorer.Tables[L_Table] != null)
            {
                L_Nodes = new TreeNode[Explorer.Tables[L_Table].Rows.Count];
                for (int i = 0; i < Explorer.Tables[L_Table].Rows.Count; i++)
                {
                    L_Nodes[i] = new TreeNode();
                    DataRow L_Row = Explorer.Tables[L_Table].Rows[i];
                    L_Nodes[i].Text = L_Row["name"].ToString();
                    L_Nodes[i].Tag = new ClassFav(new ClassTable(L_Row));
                }
            }
            return L_Nodes;
        }

        /// <summary>
        /// Lists every .js file under Documents\ProductName\iSubPath, subfolders included, as one
        /// flat array of script nodes.
        /// </summary>
        public static TreeNode[] doScripts(String iSubPath)
        {
            TreeNode[] L_Nodes = new TreeNode[0];
            String L_Path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + Application.ProductName
                + "\\" + iSubPath + "\\";
            if (System.IO.Directory.Exists(L_Path))
            {
                String[] L_Files = System.IO.Directory.GetFiles(L_Path, "*.js", System.IO.SearchOption.AllDirectories);
                L_Nodes = new TreeNode[L_Files.Length];
                for (int i = 0; i < L_Files.Length; i++) {
                    String L_File= L_Files[i];
                    L_Nodes[i] = new TreeNode();
                    L_Nodes[i].Text = System.IO.Path.GetFileNameWithoutExtension(L_File);
                    L_Nodes[i].Tag = new ClassScript(L_File);
                    L_Nodes[i].ImageKey = "script";
                    L_Nodes[i].SelectedImageKey= "script";
                }
            } else System.IO.Directory.CreateDirectory(L_Path);

            return L_Nodes;
        }

        /// <summary>
        /// Same file scan as doScripts on the fixed Snippet folder, but the script nodes are nested
        /// under a single parent node whose Tag is the string "Snippet".
        /// </summary>
        public static TreeNode doScriptsSnippet()
        {
            TreeNode L_Node= new TreeNode();
            L_Node.Text= "Snippet";
            L_Node.Tag = "Snippet";
            L_Node.SelectedImageKey = "snippets";
            L_Node.ImageKey = "snippets";
            String L_Path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" + Application.ProductName
                + "\\Snippet\\";
            L_Node.ToolTipText = "Snippet in " + L_Path;
            if (System.IO.Directory.Exists(L_Path))
            {
                String[] L_Files = System.IO.Directory.GetFiles(L_Path, "*.js", System.IO.SearchOption.AllDirectories);
                for (int i = 0; i < L_Files.Length; i++)
                {
                    String L_File = L_Files[i];
                    TreeNode L_Node1 = new TreeNode();
                    L_Node1.Text = System.IO.Path.GetFileNameWithoutExtension(L_File);
                    L_Node1.Tag = new ClassScript(L_File);
                    L_Node1.ImageKey = "script";
                    L_Node1.SelectedImageKey = "script";
                    L_Node.Nodes.Add(L_Node1);
                }
            } else System.IO.Directory.CreateDirectory(L_Path);
            return L_Node;
        }

        

        /// <summary>
        /// Script rows for a link are kept in a table named "scr_" plus the link's sys_id; it
        /// returns an empty array when that table is absent.
        /// </summary>
        public static TreeNode[] doScripts(ClassLink iLink)
        {
            TreeNode[] L_Nodes = new TreeNode[0];
            String L_Table = "scr_" + iLink.sys_id;
            if (Explorer.Tables[L_Table] != null)
            {
                L_Nodes = new TreeNode[Explorer.Tables[L_Table].Rows.Count];
                for (int i = 0; i < Explorer.Tables[L_Table].Rows.Count; i++)
                {
                    L_Nodes[i] = new TreeNode();
                    DataRow L_Row = Explorer.Tables[L_Table].Rows[i];
                    L_Nodes[i].Text = L_Row["name"].ToString();
                    L_Nodes[i].Tag = new ClassScript(L_Row);
                }
            }
            return L_Nodes;
        }

        /// <summary>
        /// Turns a JSON response into a DataTable made from its first array, keeping only scalar
        /// properties.
        /// </summary>
        public static DataTable Tabulate(string json)
        {
            int L_Pos = json.ToLower().IndexOf("Your instance is hibernating".ToLower());
            // The hibernation notice is checked before parsing, and the method throws an Exception
            // with message "hibernating" instead of failing in JObject.Parse.
            if (0 < L_Pos) { throw new Exception("hibernating"); }
            var jsonLinq = JObject.Parse(json);
            // Find the first array using Linq
            var srcArray = jsonLinq.Descendants().Where(d => d is JArray).First();
            var trgArray = new JArray();
            // Array entries that are not objects are skipped by Children<JObject>.
            foreach (JObject row in srcArray.Children<JObject>())
            {
                var cleanRow = new JObject();
                foreach (JProperty column in row.Properties())
                {
                    // Only include JValue types
                    if (column.Value is JValue)
                    {
                        // Nested objects and arrays are dropped, so for
                        // [{"sys_id":"1","ref":{"link":"x"}}] the table gets only a sys_id column.
                        cleanRow.Add(column.Name, column.Value);
                    }
                }
                trgArray.Add(cleanRow);
            }
            // Json.NET's DataTable conversion builds the columns and their types from the JSON
            // values.
            return JsonConvert.DeserializeObject<DataTable>(trgArray.ToString());
        }
        /// <summary>
        /// Reads a single record shaped like {"result":{...}}, whose first property's value is the
        /// record, and returns it as the only row of a new DataTable.
        /// </summary>
        public static DataRow TabulateRow(String json)
        {
            int L_Pos= json.ToLower().IndexOf("Your instance is hibernating".ToLower());
            if (0 < L_Pos) { throw new Exception("hibernating"); }
            var jsonLinq = JObject.Parse(json);
            var trgArray = new JArray();
            // When the first property's value is not an object, the cast gives null and the loop
            // throws NullReferenceException; an empty JSON object fails the same way.
            var srcArray = jsonLinq.Properties().FirstOrDefault().Value as JObject;
            JObject cleanRow = new JObject();
            foreach (JProperty column in srcArray.Properties())
            {
                // Only include JValue types
                if (column.Value is JValue)
                {
                    cleanRow.Add(column.Name, column.Value);
                }
            }
            trgArray.Add(cleanRow);
            DataTable L_Table = JsonConvert.DeserializeObject<DataTable>(trgArray.ToString());

            // The returned row still belongs to L_Table, so its columns are only those scalar
            // properties.
            return L_Table.Rows[0];
        }

        /// <summary>
        /// Downloads iURL with the link's username and password and tabulates the JSON; a {link}
        /// placeholder in the URL is replaced with the link address.
        /// </summary>
        public static DataTable getWebTable(ClassLink iLink, String iURL)
        {
            // ServicePointManager is process-wide, so this switches every later connection in the
            // process to TLS 1.2 only.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            System.Net.NetworkCredential L_Credentials = new System.Net.NetworkCredential();
            L_Credentials.UserName = iLink.username;
            L_Credentials.Password = iLink.password;
            String L_URL= iURL.Replace("{link}", iLink.link);
            using (var wc = new MyWebClient())
            {
                // BrowersTimeout is taken as seconds, because MyWebClient multiplies it by 1000.
                wc.Timeout = Settings.Default.BrowersTimeout;
                wc.Credentials = L_Credentials;
                String L_Json = wc.DownloadString(L_URL);
                return Tabulate(L_Json);
            }
        }
        /// <summary>
        /// Same as the two-argument getWebTable, but with the timeout in seconds given by the
        /// caller.
        /// </summary>
        public static DataTable getWebTable(ClassLink iLink, String iURL, Int32 iTimeout)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            System.Net.NetworkCredential L_Credentials = new System.Net.NetworkCredential();
            L_Credentials.UserName = iLink.username;
            L_Credentials.Password = iLink.password;
            String L_URL = iURL.Replace("{link}", iLink.link);
            using (var wc = new MyWebClient())
            {
                wc.Timeout = iTimeout;
                wc.Credentials = L_Credentials;
                String L_Json = wc.DownloadString(L_URL);
                return Tabulate(L_Json);
            }
        }
        /// <summary>
        /// Same request as getWebTable, but the response is read as one record by TabulateRow.
        /// </summary>
        public static DataRow getWebRow(ClassLink iLink, String iURL)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            System.Net.NetworkCredential L_Credentials = new System.Net.NetworkCredential();
            L_Credentials.UserName = iLink.username;
            L_Credentials.Password = iLink.password;
            String L_URL = iURL.Replace("{link}", iLink.link);
            using (var wc = new MyWebClient())
            {
                wc.Timeout = Settings.Default.BrowersTimeout;
                wc.Credentials = L_Credentials;
                String L_Json = wc.DownloadString(L_URL);
                return TabulateRow(L_Json);
            }
        }

        /// <summary>
        /// Sends iData as a JSON body with HTTP PUT and returns the record parsed from the
        /// response.
        /// </summary>
        public static DataRow setWebRow(ClassLink iLink, String iURL, String iData)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            System.Net.NetworkCredential L_Credentials = new System.Net.NetworkCredential();
            L_Credentials.UserName = iLink.username;
            L_Credentials.Password = iLink.password;
            String L_URL = iURL.Replace("{link}", iLink.link);
            using (var wc = new MyWebClient())
            {
                wc.Timeout = Settings.Default.BrowersTimeout;
                wc.Credentials = L_Credentials;
                // Both headers are set per request, and UploadString sends the string body with
                // the Content-Type given here.
                wc.Headers[HttpRequestHeader.Accept] = "application/json";
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                string L_URI = wc.UploadString(L_URL, "PUT", iData);
                return TabulateRow(L_URI);
            }
        }

        /// <summary>
        /// Walks from iNode up through its parents and returns the first ClassLink tag found, or
        /// null when there is none.
        /// </summary>
        public static ClassLink getLink(TreeNode iNode)
        {
            TreeNode L_Node = iNode;
            while (L_Node != null)
            {
                if (L_Node.Tag != null && L_Node.Tag is ClassLink)
                {
                    return (ClassLink)L_Node.Tag;
                }
                else { L_Node = L_Node.Parent; }
            }
            return null;
        }

        /// <summary>
        /// Same upward walk as getLink, but it returns the node that holds the link, for example so
        /// its children can be changed.
        /// </summary>
        public static TreeNode getLinkNode(TreeNode iNode)
        {
            TreeNode L_Node = iNode;
            while (L_Node != null)
            {
                if (L_Node.Tag != null && L_Node.Tag is ClassLink)
                {
                    return L_Node;
                }
                else { L_Node = L_Node.Parent; }
            }
            return null;
        }
        /// <summary>
        /// Makes a node whose selected image matches its normal image; this overload takes the
        /// tooltip and Tag from the caller.
        /// </summary>
        public static TreeNode getNode(String iText, String iToolTip, Object iTag, String iImage)
        {
            TreeNode L_Node = new TreeNode();
            L_Node.Text = iText;
            L_Node.ToolTipText= iToolTip;
            L_Node.Tag = iTag;
            L_Node.ImageKey = iImage;
            L_Node.SelectedImageKey = iImage;
            return L_Node;
        }
        /// <summary>
        /// Text, tooltip and Tag are all the same string, so getType reports this node's kind as
        /// its text.
        /// </summary>
        public static TreeNode getNode(String iText, String iImage)
        {
            TreeNode L_Node = new TreeNode();
            L_Node.Text = iText;
            L_Node.ToolTipText = iText;
            L_Node.Tag = iText;
            L_Node.ImageKey = iImage;
            L_Node.SelectedImageKey = iImage;
            return L_Node;
        }
        /// <summary>
        /// A favorite node is checked first and its inner Tag is cast to ClassTable; when that Tag
        /// holds another type, the cast throws InvalidCastException.
        /// </summary>
        public static ClassTable getTable(TreeNode iNode)
        {
            TreeNode L_Node = iNode;
            if (L_Node != null && L_Node.Tag != null && L_Node.Tag is ClassFav) {
                return (ClassTable)((ClassFav)L_Node.Tag).Tag;
            }
            // Otherwise it climbs the parents to the nearest ClassTable tag, and returns null at
            // the root.
            while (L_Node != null) {
                if (L_Node.Tag != null && L_Node.Tag is ClassTable)
                {
                    return (ClassTable)L_Node.Tag;
                }
                else { L_Node = L_Node.Parent; }
            }
            return null;
        }
        public static ClassTable getTable(ListViewItem iNode)
        {
            ListViewItem L_Item = iNode;
            if (L_Item.Tag != null && L_Item.Tag is ClassTable) { return (ClassTable)L_Item.Tag; }
            return null;
        }
        /// <summary>
        /// Unlike getTable, it checks the favorite's inner Tag type before casting, so a favorite
        /// that wraps something else falls through to the upward walk.
        /// </summary>
        public static ClassItem getItem(TreeNode iNode)
        {
            TreeNode L_Node = iNode;
            if (L_Node != null && L_Node.Tag != null && L_Node.Tag is ClassFav && ((ClassFav)L_Node.Tag).Tag!=null && ((ClassFav)L_Node.Tag).Tag is ClassItem)
            {
                return (ClassItem)((ClassFav)L_Node.Tag).Tag;
            }
            while (L_Node != null)
            {
                if (L_Node.Tag != null && L_Node.Tag is ClassItem)
                {
                    return (ClassItem)L_Node.Tag;
                }
                else { L_Node = L_Node.Parent; }
            }
            return null;
        }
        /// <summary>
        /// Returns the nearest ClassFav tag on the node or any of its parents.
        /// </summary>
        public static ClassFav getFav(TreeNode iNode)
        {
            TreeNode L_Node = iNode;
            while (L_Node != null)
            {
                if (L_Node.Tag != null && L_Node.Tag is ClassFav)
                {
                    return (ClassFav)L_Node.Tag;
                }
                else { L_Node = L_Node.Parent; }
            }
            return null;
        }
        /// <summary>
        /// Matches on node text rather than Tag, so any node with the exact text "Favorites" on the
        /// path counts.
        /// </summary>
        public static Boolean getFavUnder(TreeNode iNode)
        {
            TreeNode L_Node = iNode;
            while (L_Node != null)
            {
                if (L_Node.Text== "Favorites")
                {
                    return true;
                }
                else { L_Node = L_Node.Parent; }
            }
            return false;
        }

        /// <summary>
        /// Writes into the system temp folder, overwriting any file with the same name, and returns
        /// the full path.
        /// </summary>
        public static String setTemp(String iFileName, String iContent)
        {
            String L_Path = System.IO.Path.GetTempPath() + iFileName;
            System.IO.File.WriteAllText(L_Path, iContent, Encoding.UTF8);
            return L_Path;
        }

        public static void clearTemp()
        {
            try
            {
                String path = System.IO.Path.GetTempPath();
                // Searches the whole temp tree for folders named scoped_dir*; a search error, such
                // as a folder that cannot be read, is caught by the outer catch and ends the
                // cleanup.
                var Directories = System.IO.Directory.GetDirectories(path, "scoped_dir*", System.IO.SearchOption.AllDirectories);
                foreach (var Directory in Directories)
                {
                    try
                    {
                        var TempDirectory = new System.IO.DirectoryInfo(Directory);
                        // Only the subfolders inside each scoped_dir folder are deleted,
                        // recursively; files directly inside it and the folder itself stay.
                        foreach (var subDirectory in TempDirectory.GetDirectories())
                            subDirectory.Delete(true);
                    }
                    catch (Exception) { }
                }
            }
            catch { }
        }

        public static TreeNode getNodeEmpty()
        {
            return getNodeEmpty("Empty");
        }
        /// <summary>
        /// The Tag "empty" makes getType return "empty", and the warning image marks the node in
        /// the tree.
        /// </summary>
        public static TreeNode getNodeEmpty(String iText)
        {
            TreeNode L_Node = new TreeNode();
            L_Node.Text = iText;
            L_Node.Tag= "empty";
            L_Node.ImageKey = "warning";
            L_Node.SelectedImageKey = "warning";
            // A clone is returned, so the node handed back is not the one configured above.
            return L_Node.Clone() as TreeNode;
        }

        /// <summary>
        /// A row becomes a table node tagged with a ClassTable; a null row gives the same warning
        /// node as getNodeEmpty.
        /// </summary>
        public static TreeNode getNodeTable(DataRow iRow)
        {
            TreeNode L_Node = new TreeNode();
            if (iRow != null)
            {
                L_Node.Text = iRow["name"].ToString();
                L_Node.Tag = new ClassTable(iRow);
                L_Node.ImageKey = "element";
                L_Node.SelectedImageKey = "element";
            }
            else {
                L_Node.Text = "Empty";
                L_Node.Tag = "empty";
                L_Node.ImageKey = "warning";
                L_Node.SelectedImageKey = "warning";
            }
            return L_Node.Clone() as TreeNode;
        }
        /// <summary>
        /// The sort text uses DataView syntax, e.g. "name DESC", and ToTable returns a new sorted
        /// table; the input table's DefaultView keeps that sort afterwards.
        /// </summary>
        public static DataTable getSort(DataTable iTable, String iFieldName)
        {
            iTable.DefaultView.Sort = iFieldName;
            iTable = iTable.DefaultView.ToTable();
            return iTable;
        }

        public static String getType(TreeNode iNode)
        {
            return getType(iNode, "");
        }
        /// <summary>
        /// Maps the Tag type to a kind name and returns iDefault for a null node, a null Tag or an
        /// unlisted type.
        /// </summary>
        public static String getType(TreeNode iNode, String iDefault)
        {
            if (iNode != null && iNode.Tag != null)
            {
                if (iNode.Tag is ClassLink) { return "link"; }
                else if (iNode.Tag is ClassTable) { return "table"; }
                else if (iNode.Tag is ClassNowScript) { return "scriptnow"; }
                else if (iNode.Tag is ClassScript) { return "script"; }
                else if (iNode.Tag is ClassItem) { return "item"; }
                else if (iNode.Tag is ClassChrome) { return "chrome"; }
                else if (iNode.Tag is ClassFav) { return "favorit"; }
                else if (iNode.Tag is String) { return iNode.Tag.ToString(); }
                else if (iNode.Tag is DataRow)
                {
                    DataRow L_Row = iNode.Tag as DataRow;
                    // The indexer throws ArgumentException when the row has no sys_class_name
                    // column, and a DBNull value gives an empty string, not iDefault.
                    if (L_Row["sys_class_name"] != null) { return L_Row["sys_class_name"].ToString(); }
                }
            }
            return iDefault;
        }


    }
}
