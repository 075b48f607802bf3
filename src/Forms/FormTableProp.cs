/*
 * Shows a table's definition, fields and dependencies on three tabs. Each constructor sizes the
 * list columns and resolves the table and its server link. setInfo then fills the title, search
 * box and Definition tab from the table's row, and doLoadIt loads the rest on a BackgroundWorker.
 * The worker refreshes the Dependencies tree after each load step and passes the Fields table to
 * setFields when it completes. Both refresh buttons rerun doLoadIt, and the browser links build
 * URLs from setting templates using the same table and link.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;

namespace callalio.explorer.windows.Forms
{
    public partial class FormTableProp : Form
    {

        /// <summary>
        /// Both stay null when the tree-node constructor gets a node whose tag is not a ClassTable.
        /// </summary>
        private ClassLink Server = null;
        private ClassTable Table = null;

        public FormTableProp()
        {
            InitializeComponent();
            ListFields_Resize(null, null);
            ListProp_Resize(null, null);
        }

        public FormTableProp(ClassTable iTable, ClassLink iServer)
        {
            InitializeComponent();
            ListFields_Resize(null, null);
            ListProp_Resize(null, null);

            // The row is fetched by sys_id only when the table does not carry one yet, so setInfo
            // can fill the Definition tab.
            if (iTable.row == null)
            {
                iTable.row = iServer.getRowOf(iTable.sys_id);
            }

            Table = iTable;
            Server = iServer;

            setInfo();
            doLoadIt();
        }

        public FormTableProp(TreeNode iValue)
        {
            InitializeComponent();
            ListFields_Resize(null, null);
            ListProp_Resize(null, null);

            if (iValue != null && iValue.Tag != null && iValue.Tag is ClassTable)
            {
                Table = ClassGlobal.getTable(iValue);
                Server = ClassGlobal.getLink(iValue);
            }
            setInfo();
            doLoadIt();
        }

        public void setInfo()
        {
            // The null-conditional access lets the title and search box be set even without a
            // table; the Definition tab is then left as it is.
            this.Text = String.Format("{0} - table", Table?.name);
            SearchStr.Text = Table?.name;
            SearchStr.ReadOnly = true;
            if (Table != null && Table.row != null)
            {
                setMeta(Table.row.Table);
            }
        }

        public void setInfo(string iTableName)
        {
            setInfo();
            // The title is overwritten after setInfo, so the given name replaces Table.name.
            this.Text = String.Format("{0} - table", iTableName);
        }

        /// <summary>
        /// Each column of the metadata table becomes one name/value item, with the value read from
        /// Table.row under that column name.
        /// </summary>
        private void setMeta(DataTable iMeta)
        {
            
            ListProp.Items.Clear();
            // Clearing the groups as well as the items drops the designer's User/Internal/System
            // groups and replaces them with the three below.
            ListProp.Groups.Clear();

            ListProp.Groups.Add("def", "Default");
            ListProp.Groups.Add("sys", "System");
            ListProp.Groups.Add("access", "Access");

            DataView view = iMeta.DefaultView;
            view.Sort = "name";

            DataTable newTable = view.ToTable();

            foreach( DataColumn column in newTable.Columns ) {
                ListViewItem Item = new ListViewItem();
                Item.Text = column.ColumnName;
                Item.ToolTipText = column.ColumnName + ": " + Table.row[column.ColumnName];
                Item.SubItems.Add(Table.row[column.ColumnName].ToString());

                // This is a substring test checked in order, so "sys_id" goes to System, and a
                // name containing both "sys" and "access" also goes to System.
                if (0 <= column.ColumnName.IndexOf("sys"))
                {
                    ListProp.Groups["sys"].Items.Add(Item);
                }
                else if (0 <= column.ColumnName.IndexOf("access"))
                {
                    ListProp.Groups["access"].Items.Add(Item);
                }
                else
                {
                    ListProp.Groups["def"].Items.Add(Item);
                }

                // Adding an item to a group only assigns its group; it must also be added to Items
                // to be shown.
                ListProp.Items.Add(Item);
            }
        }

        /// <summary>
        /// Field rows are sorted by element, and rows with an empty element are skipped. sys_ fields
        /// go to System, u_ fields to User and the rest to Default; every item is also added to the
        /// list itself.
        /// </summary>
        private void setFields(DataTable iFields)
        {

            ListFields.Items.Clear();
            ListFields.Groups.Clear();

            ListFields.Groups.Add("usr", "User");
            ListFields.Groups.Add("def", "Default");
            ListFields.Groups.Add("sys", "System");

            DataView view = iFields.DefaultView;
            view.Sort = "element";

            DataTable newTable = view.ToTable();

            foreach (DataRow row in newTable.Rows)
            {
                if (!String.IsNullOrEmpty(row["element"].ToString()))
                {
                    ListViewItem Item = new ListViewItem();
                    Item.Text = row["element"].ToString();
                    Item.ToolTipText = row["element"].ToString() + ": " + row["column_label"].ToString();
                    Item.SubItems.Add(row["column_label"].ToString());
                    Item.SubItems.Add(row["internal_type"].ToString());

                    if (row["element"].ToString().StartsWith("sys_"))
                    {
                        ListFields.Groups["sys"].Items.Add(Item);
                    }
                    else if (row["element"].ToString().StartsWith("u_"))
                    {
                        ListFields.Groups["usr"].Items.Add(Item);
                    }
                    else
                    {
                        ListFields.Groups["def"].Items.Add(Item);
                    }

                    ListFields.Items.Add(Item);
                }
            }
        }

        private void doLoadIt() {

            // doRefresh.Tag acts as a busy flag: a second call made while a load runs returns at
            // once, and the completion handler clears the flag.
            if (doRefresh.Tag != null)
            {
                return;
            }
            else
            {
                doRefresh.Tag = true;
            }

            Cursor = Cursors.AppStarting;
            doRefresh.Image = global::callalio.explorer.windows.Properties.Resources.icon_loading_small;
            // DoEvents lets the cursor and loading image paint before the worker starts.
            Application.DoEvents();

            BackgroundWorker fWorker = new BackgroundWorker();

            fWorker.WorkerReportsProgress = true;
            fWorker.WorkerSupportsCancellation = true;
            fWorker.DoWork += delegate (object s, DoWorkEventArgs e)
            {
                // This runs off the UI thread. The tree nodes go through ReportProgress, so only
                // the UI-side handler touches ListDep, and the first load's tree is shown while
                // the second load runs.
                Table.doLoad(Server);
                fWorker.ReportProgress(1, Table.doNode());

                Table.doLoad(true, Server);
                fWorker.ReportProgress(1, Table.doNode());

                // setFields renders this cached Fields table after completion.
                e.Result = Table.cache.Tables["Fields"];
            };

            fWorker.ProgressChanged += delegate (object s, ProgressChangedEventArgs e)
            {
                // Each report replaces the whole tree, inside BeginUpdate/EndUpdate so it is not
                // repainted once per node.
                if (e.UserState is TreeNode[]) { 
                    TreeNode[] Nodes = e.UserState as TreeNode[];
                    ListDep.BeginUpdate();
                    ListDep.Nodes.Clear();
                    foreach (TreeNode node in Nodes) {
                        ListDep.Nodes.Add(node);
                    }
                    ListDep.EndUpdate();
                }
            };

            fWorker.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs e)
            {
                // The busy flag, cursor and icon are reset before the error check, so a failed
                // load can be retried.
                doRefresh.Tag = null;
                Cursor = Cursors.Default;
                doRefresh.Image = global::callalio.explorer.windows.Properties.Resources.refresh;

                if (e.Error != null) {
                    MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (e.Result != null && e.Result is DataTable) {
                    setFields(e.Result as DataTable);
                }
            };

            fWorker.RunWorkerAsync();
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (contextMenuStrip.SourceControl != null && contextMenuStrip.SourceControl is ListView)
            {
                // Copy is enabled only when the list under the menu has a selected item.
                doCopy.Enabled = 0 < (contextMenuStrip.SourceControl as ListView).SelectedItems.Count;
            }
        }

        private void ListProp_Resize(object sender, EventArgs e)
        {
            // The Value column takes the width left after Name and 20 pixels: at the designer
            // width of 370 that is 370 - (106 + 20) = 244.
            ListProp.Columns[1].Width = ListProp.Width - (ListProp.Columns[0].Width + 20);
        }

        private void ListFields_Resize(object sender, EventArgs e)
        {
            // Title gets what remains: 370 - (106 + 110 + 20) = 134.
            ListFields.Columns[1].Width = ListFields.Width - (ListFields.Columns[0].Width + ListFields.Columns[2].Width + 20);
        }

        private void doCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void doCopy_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip.SourceControl != null && contextMenuStrip.SourceControl is ListView
                && 0 < (contextMenuStrip.SourceControl as ListView).SelectedItems.Count)
            {
                // Copies the first selected item's tooltip, which holds its name and value.
                Clipboard.SetText((contextMenuStrip.SourceControl as ListView).SelectedItems[0].ToolTipText);
            }
        }

        private void doViewConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The setting is a URL template whose {link} and {table} are replaced with the server
            // link and the table name.
            var url = global::callalio.explorer.windows.Properties.Settings.Default.BrowersTableConfig
                .Replace("{link}", Server.link)
                .Replace("{table}", Table.name);
            ClassGlobal.doOpenURL(url);
        }

        private void doViewData_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var url = global::callalio.explorer.windows.Properties.Settings.Default.BrowersTableList
                .Replace("{link}", Server.link)
                .Replace("{table}", Table.name);
            ClassGlobal.doOpenURL(url);
        }

        private void Action_Click(object sender, EventArgs e) {
            // Both refresh buttons share this handler and rerun the whole load.
            if (sender == doRefresh || sender == doRefreshDep) {
                doLoadIt();
            }
        }

    }
}
