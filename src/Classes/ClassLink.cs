/*
 * Represents one connection to a remote instance, with its link, its credentials, a DataSet of
 * system tables and a list of favorite tables. doLoad fills cache from a temp-folder XML file
 * named after sys_id, or, when forced or when the file is absent, fetches each table listed in the
 * LinkLoad setting through ClassGlobal.getWebTable; it then registers the link in
 * ClassGlobal.LinksOpen and marks it connected. The tree, list and row-lookup methods all read the
 * "Tables" table of that cache, so doLoad must run first; getTree and getList tolerate a null
 * cache, while doTableNode, getRowOf and getRowOfName do not. Favorites are matched by the sys_id
 * of the ClassTable or ClassFav tags that tree nodes carry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft;
using System.Xml.Linq;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Web;

namespace callalio.explorer.windows.Classes
{
    public class ClassLink
    {
        public string sys_id;
        public string name;
        public string link;
        public string username;
        public string password;
        /// <summary>
        /// Filled only by doLoad; each table in it is named by the first part of a LinkLoad entry,
        /// and "Tables" is the one that every view and lookup method reads.
        /// </summary>
        public DataSet cache;
        public DataRow row;
        /// <summary>
        /// Set to true only at the end of doLoad; the row constructor does not assign it, so there
        /// it keeps the default false.
        /// </summary>
        public bool connected;

        //Favorites
        public DataTable FavoritesTable = new DataTable();
        /// <summary>
        /// Entries are compared by sys_id alone, and the list can hold the same sys_id more than
        /// once because adding never looks for an existing entry.
        /// </summary>
        public List<ClassFav> Favorites = new List<ClassFav>();

        public ClassLink()
        {
            sys_id = "";
            name = "";
            link = "";
            username = "";
            password = "";
            connected = false;
        }

        public ClassLink(DataRow iRow)
        {
            row = iRow;
            sys_id = iRow["sys_id"].ToString();
            name = iRow["name"].ToString();
            link = iRow["link"].ToString();
            username = iRow["username"].ToString();
            // The stored password goes through ClassGlobal.UnprotectPassword, whereas doAdd keeps
            // the password exactly as it was passed in.
            password = ClassGlobal.UnprotectPassword(iRow["password"].ToString());
        }

        public void doAdd(string iLink, string iUsername, string iPassword)
        {
            row = null;
            // The id is the lowercased Base64 of the full link and also names the temp-folder
            // cache file that doLoad reads and writes, so the same link always maps to the same
            // file.
            sys_id = ClassGlobal.Base64Encode(iLink).ToLower();
            // The display name drops both scheme prefixes and the fixed host suffix, so a link of
            // that form keeps only its leading host label, while other hosts keep their full host
            // text.
            name = iLink.Replace("https://", "").Replace(".service-now.com", "").Replace("http://", "");
            link = iLink;
            username = iUsername;
            password = iPassword;
        }

        public void doLoad(bool iForce)
        {
            //Setting Cache
            cache = new DataSet();
            cache.DataSetName = "cache";

            //Getting System Configurations       from Cache
            string iCache = Path.GetTempPath() + sys_id + ".xml";
            // Without iForce an existing file is reused as it is, however old; with iForce the web
            // fetch runs and the file is rewritten.
            if (!iForce && File.Exists(iCache))
            {
                cache.ReadXml(iCache);
            }
            else
            {
                // Each ';'-separated entry is "TableName|format", where {0} in the format becomes
                // link; an entry that throws, such as an empty one, one with no '|' or a failed
                // fetch, is skipped silently, so the cache can lack tables, "Tables" included.
                string[] iParameters = Properties.Settings.Default.LinkLoad.Split(';');
                foreach (string iParameter in iParameters)
                {
                    try
                    {
                        string[] iParameterParms = iParameter.Split('|');
                        DataTable iTable = ClassGlobal.getWebTable(this, string.Format(iParameterParms[1], link));
                        //Sort
                        iTable = ClassGlobal.getSort(iTable, "name");
                        iTable.TableName = iParameterParms[0];
                        //
                        cache.Tables.Add(iTable);
                    }
                    catch (Exception) { }
                }
                cache.DataSetName = "cache";
                // The file is written even when some entries failed, and a later unforced load
                // reads back only what was saved here.
                cache.WriteXml(iCache);
            }
            // The list lookup uses reference equality because ClassLink does not override Equals,
            // so a reloaded instance keeps its slot and a separate instance for the same link is
            // added as another entry.
            if (-1 < ClassGlobal.LinksOpen.IndexOf(this))
            {
                ClassGlobal.LinksOpen[ClassGlobal.LinksOpen.IndexOf(this)] = this;
            }
            else
            {
                ClassGlobal.LinksOpen.Add(this);
            }

            connected = true;
        }

        public void doFav(TreeNode iNode)
        {
            doFav(iNode, false);
        }

        public bool doFavExists(TreeNode iNode)
        {
            int iIndex;
            return doFavExists(iNode, out iIndex);
        }

        /// <summary>
        /// Only ClassTable and ClassFav tags yield a sys_id; any other tag, a null node or an empty
        /// sys_id returns false with oIndex -1, and otherwise oIndex is the first matching
        /// position.
        /// </summary>
        public bool doFavExists(TreeNode iNode, out int oIndex)
        {
            oIndex = -1;

            if (iNode != null && iNode.Tag != null)
            {
                //Verificar si existe en lista de favoritos
                string iSys_id = string.Empty;
                if (iNode.Tag is ClassTable)
                {
                    iSys_id = (iNode.Tag as ClassTable).sys_id;
                }
                if (iNode.Tag is ClassFav)
                {
                    iSys_id = (iNode.Tag as ClassFav).sys_id;
                }

                if (iSys_id != string.Empty)
                {
                    for (int i = 0; i < Favorites.Count; i++)
                    {
                        if (Favorites[i].sys_id == iSys_id)
                        {
                            oIndex = i;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Removing deletes only the first entry with the node's sys_id and does nothing when none
        /// matches; adding resolves the node through ClassGlobal.getTable and appends without a
        /// duplicate check.
        /// </summary>
        public void doFav(TreeNode iNode, bool iRemove)
        {
            if (iRemove)
            {
                int iIndex;
                if (doFavExists(iNode, out iIndex))
                {
                    Favorites.RemoveAt(iIndex);
                    return;
                }
            }
            else if (iNode != null && iNode.Tag != null)
            {
                ClassTable iTable = ClassGlobal.getTable(iNode);
                Favorites.Add(new ClassFav(iTable));
            }
        }

        public void doFav(ClassTable iTable, bool iRemove)
        {
            if (iRemove)
            {
                // Unlike the node overload, removal here drops every entry that shares the sys_id.
                Favorites.RemoveAll(iFav => iFav.sys_id == iTable.sys_id);
                return;
            }
            Favorites.Add(new ClassFav(iTable));
        }

        /// <summary>
        /// Builds the same "Tables" root as getTree but reads cache without a null check, so it
        /// throws if doLoad has not run.
        /// </summary>
        public TreeNode doTableNode()
        {
            TreeNode iNode = new TreeNode();
            iNode.Text = "Tables";
            iNode.Tag = "Tables";
            iNode.ImageKey = "tables";
            iNode.SelectedImageKey = "tables";
            //
            DataTable iTable;
            if ((iTable = cache.Tables["Tables"]) != null)
            {
                foreach (DataRow iRow in iTable.Rows)
                {
                    ExplorerItemAdd(iNode, iRow);
                }
            }
            //
            return iNode;
        }

        public bool getTree(out TreeNode oNode)
        {
            // The root is returned and the result is true even when cache or its "Tables" table is
            // missing; in that case the root has no children.
            oNode = new TreeNode();
            oNode.Text = "Tables";
            oNode.Tag = "Tables";
            oNode.ImageKey = "tables";
            oNode.SelectedImageKey = "tables";

            if (cache != null)
            {
                DataTable cTable;
                if ((cTable = cache.Tables["Tables"]) != null)
                {
                    foreach (DataRow iRow in cTable.Rows)
                    {
                        ExplorerItemAdd(oNode, iRow);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The ViewTreeView setting picks one of two layouts: a flat list with one child per row,
        /// or a hierarchy built from the parts of the table name split on '_'.
        /// </summary>
        private void ExplorerItemAdd(TreeNode iParent, DataRow iRow)
        {
            if (!Properties.Settings.Default.ViewTreeView)
            {
                TreeNode iChild = new TreeNode();
                iChild.Text = iRow["name"].ToString();
                iChild.Tag = new ClassTable(iRow);
                iChild.ImageKey = "element";
                iChild.SelectedImageKey = "element";
                iChild.ToolTipText = iRow["name"].ToString();
                iParent.Nodes.Add(iChild);
            }

            if (Properties.Settings.Default.ViewTreeView) // T R E E V I E W   V E R S I O N
            {
                // For the name "sys_user_group", the prefixes "sys", "sys_user" and
                // "sys_user_group" are looked up in turn under the current parent; missing ones
                // are created, the first two as gray "tablefolder" nodes and the full name as a
                // node tagged with a ClassTable, whose image key comes from sys_class_name.
                TreeNode iParentAux = iParent;
                string iAuxName = "";
                string iName = iRow["name"].ToString();
                string iTableId = iRow["sys_class_name"].ToString();
                char iSplit = '_';
                var iNames = iName.Split(iSplit);
                foreach(var iValue in iNames)
                {
                    // Builds the running prefix: the first part alone, then the previous prefix
                    // plus '_' plus the next part.
                    iAuxName = (iAuxName == "" ? "": iAuxName + (iAuxName != "" ? iSplit.ToString() : "")) + iValue;
                    //Look a Node selected by ToolTip=iAuxName
                    TreeNode iChildFound = null;
                    // Only direct children of the current parent are compared, by ToolTipText, and
                    // the last match wins.
                    foreach (TreeNode iChild in iParentAux.Nodes)
                    {
                        if (iChild.ToolTipText == iAuxName)
                        {
                            iChildFound = iChild;
                        }
                    }
                    // An existing node is reused as it is, so if a folder for a prefix was created
                    // before the row with exactly that name arrives, that row gets no node of its
                    // own and the folder keeps its "tablefolder" tag.
                    if (iChildFound == null)
                    {
                        TreeNode iChild = new TreeNode();
                        iChild.Text = iValue;
                        iChild.ToolTipText = iAuxName;
                        if (iName == iAuxName)
                        {
                            iChild.Tag = new ClassTable(iRow);
                            iChild.ImageKey = iTableId;
                            iChild.SelectedImageKey = iTableId;
                        }
                        else
                        {
                            iChild.ForeColor = Color.DarkGray;
                            iChild.Tag = "tablefolder";
                            iChild.ImageKey = "elements1";
                            iChild.SelectedImageKey = "elements1";
                        }
                        if (iChildFound != null)
                        {
                            iChildFound.Nodes.Add(iChild);
                        }
                        else
                        {
                            iParentAux.Nodes.Add(iChild);
                        }
                        // The new node becomes the parent for the next part, so each part nests
                        // one level deeper.
                        iParentAux = iChild;
                    }
                    else
                    {
                        iParentAux = iChildFound;
                    }
                }
            }
        }

        /// <summary>
        /// Looks for a group whose Header equals the name; if none is found, it grows the array by
        /// one with Array.Resize and returns the new group, handing the larger array back through
        /// ListGroups. A null or empty name returns null and leaves the array as it was, and
        /// callers must keep the returned array, as getList does by passing its own variable as
        /// both input and output.
        /// </summary>
        static ListViewGroup getGroup(object iName, ListViewGroup[] iListGroups, out ListViewGroup[] ListGroups)
        {
            ListGroups = iListGroups;
            if (iName != null && iName.ToString() != "")
            {
                string iGroupCode = iName.ToString();
                foreach (ListViewGroup iListGroup in ListGroups)
                {
                    if (iGroupCode == iListGroup.Header)
                    {
                        return iListGroup;
                    }
                }
                ListViewGroup iNewGroup = new ListViewGroup( iGroupCode);
                int i = ListGroups.Length;
                Array.Resize(ref ListGroups, i + 1);
                ListGroups[i] = iNewGroup;
                return iNewGroup;
            }
            return null;
        }

        public bool getList(out ListViewItem[] ListItems, out ListViewGroup[] ListGroups)
        {
            
            ListItems = new ListViewItem[0];
            // The three fixed groups come first; of these only "Default" receives items here, and
            // groups made for super classes are appended after them.
            ListGroups = new ListViewGroup[3];
            ListGroups[0] = new ListViewGroup("Search");
            ListGroups[1] = new ListViewGroup("Favorites");
            ListGroups[2] = new ListViewGroup("Default");
            if (cache != null && cache.Tables["Tables"] != null)
            {
                DataTable iTable = cache.Tables["Tables"];
                ListViewItem[] iListItems = new ListViewItem[iTable.Rows.Count];
                for (int i = 0; i < iTable.Rows.Count; i++)
                {
                    iListItems[i] = new ListViewItem();
                    // For label "User" and name "sys_user" the text is "User [sys_user]", and the
                    // tooltip holds the bare name.
                    iListItems[i].Text = string.Format("{0} [{1}]", iTable.Rows[i]["label"], iTable.Rows[i]["name"]);
                    iListItems[i].ToolTipText = iTable.Rows[i]["name"].ToString();
                    iListItems[i].Tag = new ClassTable(iTable.Rows[i]);

                    // A row with a super_class goes under its parent's "label [name]" when a row
                    // with that sys_id exists, and under the raw super_class value otherwise; rows
                    // without one go to "Default".
                    if (cache.Tables["Tables"].Rows[i]["super_class"] != null && cache.Tables["Tables"].Rows[i]["super_class"].ToString() != "")
                    {
                        string iGroupCode = cache.Tables["Tables"].Rows[i]["super_class"].ToString();
                        DataRow[] iRows = cache.Tables["Tables"].Select(string.Format("sys_id = '{0}'", cache.Tables["Tables"].Rows[i]["super_class"]));
                        if (iRows.Length != 0)
                        {
                            iGroupCode = string.Format("{0} [{1}]", iRows[0]["label"], iRows[0]["name"]);
                        }
                        iListItems[i].Group = getGroup(iGroupCode, ListGroups, out ListGroups);
                    }
                    else
                    {
                        iListItems[i].Group = ListGroups[2];
                    }
                }
                // ListItems starts empty, so the result holds exactly the new items in row order.
                ListItems = ListItems.Concat<ListViewItem>(iListItems).ToArray<ListViewItem>();
                return true;
            }
            // Without a loaded "Tables" table the method returns false with no items, but it still
            // hands back the three fixed groups.
            return false;
        }

        /// <summary>
        /// Returns the first row whose sys_id matches through a DataTable.Select filter, or null
        /// when nothing matches or "Tables" is absent; cache itself must be non-null.
        /// </summary>
        public DataRow getRowOf(string iSys_id) 
        {
            if (cache.Tables["Tables"] != null)
            {
                string iFilter = "sys_id = '" + iSys_id + "'";
                DataRow[] iRows = cache.Tables["Tables"].Select(iFilter);
                if (iRows.Length != 0)
                {
                    return iRows[0];
                }
            }
            return null;
        }

        /// <summary>
        /// The same lookup as getRowOf, but by the name column.
        /// </summary>
        public DataRow getRowOfName(string iName)
        {
            if (cache.Tables["Tables"] != null)
            {
                string iFilter = "name = '" + iName + "'";
                DataRow[] iRows = cache.Tables["Tables"].Select(iFilter);
                if (iRows.Length != 0)
                {
                    return iRows[0];
                }
            }
            return null;
        }


    }

}
