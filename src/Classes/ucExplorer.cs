/*
 * Shows the tables of a ClassLink in a list or a tree, with a search and a context menu, and
 * reports the selected table to its host. setLink records the link and starts BWSync; its DoWork
 * fills ListItems, ListGroups or TreeItems off the UI thread, and its completion handler rebuilds
 * the visible control, adds favorites and runs any load queued meanwhile. setFind starts BWFind,
 * whose result node becomes the tree's Find root or fills the list's Search group. Each worker's
 * completion handler reruns the load or search asked for while it was busy. Copy, Properties and
 * View act on the selected item of whichever control has focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using callalio.explorer.windows.Forms;

namespace callalio.explorer.windows.Classes
{
    /// <summary>
    /// A user control that holds one ListView and one TreeView docked over each other, and shows
    /// one at a time according to ViewMode.
    /// </summary>
    public class ucExplorer : UserControl
    {
        /// <summary>
        /// Written by BWSync_DoWork on the worker thread and copied into List only in
        /// BWSync_RunWorkerCompleted on the UI thread.
        /// </summary>
        public ListViewItem[] ListItems = new ListViewItem[0];
        public ListViewGroup[] ListGroups = new ListViewGroup[0];
        public enum ViewModeList { List, Tree };
        /// <summary>
        /// The link being browsed; a null link makes setLink empty the list and start no load.
        /// </summary>
        private ClassLink Server;
        /// <summary>
        /// Stays null until a tree load succeeds; the completion handler then adds it after the
        /// Favorites root.
        /// </summary>
        public TreeNode TreeItems;
        /// <summary>
        /// Defaults to List, the enum's first value, unless the saved setting is "tree".
        /// </summary>
        public ViewModeList ViewMode;
        /// <summary>
        /// FindReq is the latest requested search text. FindText is the text of the last search
        /// that completed while still matching that request, and null once its results are gone.
        /// </summary>
        public string FindReq;
        public string FindText;
        /// <summary>
        /// Set when a load is asked for while BWSync is busy; BWSync_RunWorkerCompleted then runs it.
        /// </summary>
        private bool SyncReq;
        public delegate void SelectionChangeEventHandler(object sender, SelectionChangeEventArgs e);
        /// <summary>
        /// Raised only for list items and for tree nodes tagged with a ClassTable; a tree node with
        /// any other tag raises nothing.
        /// </summary>
        public event SelectionChangeEventHandler SelectionChange;

        private IContainer components;
        private TreeView Tree;
        private BackgroundWorker BWSync;
        private ContextMenuStrip ExploreMenu;
        private ToolStripMenuItem MenuCopy;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem MenuRefresh;
        private ToolStripMenuItem MenuView;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem MenuProp;
        private ListView List;
        private ColumnHeader ListCol0;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem MenuViewTree;
        private ToolStripMenuItem MenuViewList;
        private ImageList il16;
        private BackgroundWorker BWFind;

        public ucExplorer()
        {
            // InitializeComponent must run first, since setView touches List and Tree.
            InitializeComponent();
            if (Properties.Settings.Default.ViewMode == "tree")
            {
                ViewMode = ViewModeList.Tree;
            }
            // Called in both cases so that the visibility matches ViewMode and the setting is
            // saved again at start-up.
            setView(ViewMode);
        }
        public void setLink(ClassLink iLink)
        {
            setLink(iLink, ViewMode);
        }
        public void setLink(ClassLink iLink, ViewModeList iView)
        {
            // The view is set first because BWSync_DoWork picks the list or tree source from
            // ViewMode. While BWSync is running, the load waits for it to complete.
            setView(iView);
            Server = iLink;
            if (Server != null)
            {
                // A second RunWorkerAsync on a busy worker would throw, so the request is queued
                // in SyncReq instead.
                if (BWSync.IsBusy) SyncReq = true; else BWSync.RunWorkerAsync();
                return;
            }
            // With no link there is nothing to load, so the list is emptied directly; the tree
            // keeps its nodes.
            List.BeginUpdate();
            List.Groups.Clear();
            List.Items.Clear();
            List.EndUpdate();
        }
        /// <summary>
        /// Every call writes the choice to the settings and saves them, so the next ucExplorer
        /// starts in the same view.
        /// </summary>
        public void setView(ViewModeList iView)
        {
            ViewMode = iView;
            switch (ViewMode)
            {
                case ViewModeList.List:
                    List.Visible = true;
                    Tree.Visible = false;
                    break;
                case ViewModeList.Tree:
                    List.Visible = false;
                    Tree.Visible = true;
                    break;
            }
            if (ViewMode == ViewModeList.Tree)
            {
                Properties.Settings.Default.ViewMode = "tree";
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.ViewMode = "list";
                Properties.Settings.Default.Save();
            }
        }
        public void clearFind()
        {
            setFind(string.Empty);
        }
        /// <summary>
        /// Records the request at once, even when no search starts; BWFind_RunWorkerCompleted
        /// compares it with the search that finished.
        /// </summary>
        public void setFind(string iFindText)
        {
            FindReq = iFindText;
            if (!string.IsNullOrEmpty(iFindText.Trim()))
            {
                // Does nothing while a search runs or when the text equals the last completed
                // search, so repeated calls with the same text start no new work.
                if (!BWFind.IsBusy && FindText != iFindText)
                {
                    BWFind.RunWorkerAsync(iFindText);
                }
            }
            else
            {
                // The results go, so the same text can be searched again.
                FindText = null;
                switch (ViewMode)
                {
                    case ViewModeList.List:
                        setSearch(null);
                        break;
                    case ViewModeList.Tree:
                        Tree.BeginUpdate();
                        // The Find root is only ever inserted at index 0, so checking the first
                        // node is enough to find it.
                        if (0 < Tree.Nodes.Count && Tree.Nodes[0].Text == "Find")
                        {
                            Tree.Nodes[0].Remove();
                        }
                        Tree.EndUpdate();
                        break;
                }
            }
        }
        /// <summary>
        /// A single handler for every menu item; each branch compares sender with one item, and the
        /// Preferences drop-down opening matches none of them.
        /// </summary>
        private void Action_Click(object sender, EventArgs e)
        {
            if (sender == MenuCopy)
            {
                // An empty tooltip marks non-table items, such as the warning rows setSearch adds,
                // so Copy, Properties and View skip them.
                if (this.ActiveControl == List && List.SelectedItems != null && 0 < List.SelectedItems.Count && List.SelectedItems[0].ToolTipText != "")
                {
                    Clipboard.SetText(List.SelectedItems[0].ToolTipText);
                }
                if (this.ActiveControl == Tree && Tree.SelectedNode != null && Tree.SelectedNode.ToolTipText != "")
                {
                    Clipboard.SetText(Tree.SelectedNode.ToolTipText);
                }
            }
            if (sender == MenuProp)
            {
                if (this.ActiveControl == List && List.SelectedItems != null && 0 < List.SelectedItems.Count && List.SelectedItems[0].ToolTipText != "")
                {
                    FormTableProp win = new FormTableProp(ClassGlobal.getTable(List.SelectedItems[0]), Server);
                    win.Show();
                }
                if (this.ActiveControl == Tree && Tree.SelectedNode != null && Tree.SelectedNode.ToolTipText != "")
                {
                    FormTableProp win = new FormTableProp(ClassGlobal.getTable(Tree.SelectedNode), Server);
                    win.Show();
                }
            }
            if (sender == MenuView)
            {
                if (this.ActiveControl == List && List.SelectedItems != null && 0 < List.SelectedItems.Count && List.SelectedItems[0].ToolTipText != "")
                {
                    // Opens the link's list page for the selected table, built as the link, a
                    // slash, the table name and "_list.do".
                    ClassGlobal.doOpenURL(string.Format("{0}/{1}_list.do", Server.link, ClassGlobal.getTable(List.SelectedItems[0]).name));
                }
                if (this.ActiveControl == Tree && Tree.SelectedNode != null && Tree.SelectedNode.ToolTipText != "")
                {
                    ClassGlobal.doOpenURL(string.Format("{0}/{1}_list.do", Server.link, ClassGlobal.getTable(Tree.SelectedNode).name));
                }
            }
            if (sender == MenuViewTree)
            {
                // Switching view reloads through setLink, because the control for the new view is
                // filled only by a BWSync run.
                setLink(Server, ViewModeList.Tree);
            }
            if (sender == MenuViewList)
            {
                setLink(Server, ViewModeList.List);
            }
            if (sender == MenuRefresh)
            {
                // A refresh while a load runs is dropped rather than queued, unlike setLink.
                if (Server != null && !BWSync.IsBusy)
                {
                    BWSync.RunWorkerAsync();
                }
            }
        }
        // EVENTS
        private void BWSync_DoWork(object sender, DoWorkEventArgs e)
        {
            // The data source follows ViewMode at the time the worker runs. If getList or getTree
            // returns false, the previous items stay and are shown again on completion. A link
            // made by ClassGlobal.doLinks has no cache yet, so it is loaded first.
            if (Server != null && Server.cache == null)
            {
                Server.doLoad(false);
            }
            // ViewMode is read on the worker thread; a view switch while this runs queues another
            // load through SyncReq, so the newer view is loaded next.
            switch (ViewMode)
            {
                case ViewModeList.List:
                    ListViewItem[] vListItems = new ListViewItem[0];
                    ListViewGroup[] vListGroups = new ListViewGroup[0];
                    if (Server != null && Server.getList(out vListItems, out vListGroups))
                    {
                        ListGroups = vListGroups;
                        ListItems = vListItems;
                    }
                    break;
                case ViewModeList.Tree:
                    TreeNode tmpTree = new TreeNode();
                    if (Server != null && Server.getTree(out tmpTree))
                    {
                        TreeItems = tmpTree;
                    }
                    break;
            }
        }
        private void BWSync_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        private void BWSync_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After an error the handler still rebuilds the control from the previous ListItems,
            // ListGroups or TreeItems.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Both views drop the find results, so the same text can be searched again.
            FindText = null;
            switch (ViewMode)
            {
                case ViewModeList.List:
					List.BeginUpdate();
                    List.Groups.Clear();
                    List.Items.Clear();
                    List.Groups.AddRange(ListGroups.ToArray());
                    List.Items.AddRange(ListItems.ToArray());
					List.EndUpdate();
                    // Favorites go into the second group, so they are added only when at least two
                    // groups exist; each becomes an item tagged with its ClassTable.
                    if (0 < Server.Favorites.Count && 1 < List.Groups.Count)
                    {
						foreach (ClassFav vFav in Server.Favorites)
						{
							if (vFav.Tag != null && vFav.Tag is ClassTable)
							{
								ListViewItem tItem = new ListViewItem();
								tItem.Text = string.Format("{0} [{1}]", vFav.name, vFav.name);
								tItem.ToolTipText = vFav.name;
								tItem.Tag = (vFav.Tag as ClassTable);
								tItem.Group = List.Groups[1];
								List.Items.Add(tItem);
							}
						}
                    }
                    break;
                case ViewModeList.Tree:
					Tree.BeginUpdate();
                    // Clearing also drops any Find root.
                    Tree.Nodes.Clear();
                    // The Favorites root is tagged with a string, not a ClassTable, so selecting
                    // it raises no SelectionChange.
                    TreeNode tRootFavorites = Tree.Nodes.Add("Favorites", "Favorites", "favorites", "favorites");
                    tRootFavorites.Tag = "favorites";
                    if (0 < Server.Favorites.Count)
                    {
						foreach (ClassFav vFav in Server.Favorites)
						{
							if (vFav.Tag != null && vFav.Tag is ClassTable)
                            {
                                TreeNode tItem = ClassGlobal.getNode(vFav.name, vFav.name, vFav.Tag, "table");
                                tRootFavorites.Nodes.Add(tItem);
                            }
						}
                    }
                    // TreeItems stays null until a tree load succeeds.
                    if (TreeItems != null)
                        Tree.Nodes.Add(TreeItems);
					Tree.EndUpdate();
					break;
			}	
            // BackgroundWorker clears IsBusy before raising RunWorkerCompleted, so the queued load
            // can start from here.
            if (SyncReq)
            {
                SyncReq = false;
                BWSync.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Builds the whole result tree off the UI thread and hands it over through ReportProgress;
        /// the search text is returned as the result so the completion handler can compare it with
        /// FindReq.
        /// </summary>
        private void BWFind_DoWork(object sender, DoWorkEventArgs e)
        {
            string vFindStr = e.Argument.ToString();
            System.Data.DataTable vSys_db_objects;
            int tProgressStatus = 0;
            // Without a "Tables" table in the cache no node is reported, and the earlier results
            // stay on screen.
            if ((vSys_db_objects = Server.cache.Tables["Tables"]) != null)
            {
                TreeNode tRootFind = new TreeNode();
                tRootFind.Text = "Find";
                tRootFind.Tag = "Find";
                tRootFind.ImageKey = "find";
                tRootFind.SelectedImageKey = "find";
                tRootFind.ToolTipText = "Finding ";
                foreach (System.Data.DataRow vTable in vSys_db_objects.Rows)
                {
                    if (BWFind.CancellationPending)
                    {
                        break;
                    }
                    // The limit is checked before each row is tested. With FindMax 3, the row
                    // after the third match adds the warning node and ends the loop, even if that
                    // row would not match, giving four children.
                    if (Properties.Settings.Default.FindMax <= tRootFind.Nodes.Count)
                    {
                        TreeNode tnItem = new TreeNode();
                        tnItem.Text = "To many results";
                        tnItem.Tag = "more";
                        tnItem.ImageKey = "warning";
                        tnItem.SelectedImageKey = "warning";
                        tnItem.ToolTipText = "To many results";
                        tRootFind.Nodes.Add(tnItem);
                        break;
                    }
                    if (vTable["name"].ToString().Contains(vFindStr.ToLower()))
                    {
                        // The nodes serve both views: List view shows them in its Search group.
                        TreeNode tnItem = new TreeNode();
                        tnItem.Text = vTable["name"].ToString();
                        tnItem.Tag = new ClassTable(vTable);
                        tnItem.ImageKey = "element";
                        tnItem.SelectedImageKey = "element";
                        tnItem.ToolTipText = vTable["name"].ToString();
                        tRootFind.Nodes.Add(tnItem);
                    }
                }
                // An empty search gets one warning child, so the Find root always has a child when
                // it is shown.
                if (tRootFind.Nodes.Count == 0)
                {
                    TreeNode tnItem = new TreeNode();
                    tnItem.Text = "Nof found: " + vFindStr;
                    tnItem.Tag = vFindStr;
                    tnItem.ImageKey = "warning";
                    tnItem.SelectedImageKey = "warning";
                    tnItem.ToolTipText = "Nof found: " + vFindStr;
                    tRootFind.Nodes.Add(tnItem);
                }
                tRootFind.Expand();
                // ProgressChanged runs on the UI thread, which is where the finished node may be
                // attached to a control.
                BWFind.ReportProgress(tProgressStatus, tRootFind);
            }
            e.Result = vFindStr;
        }
        /// <summary>
        /// The view is chosen when the result arrives, not when the search started.
        /// </summary>
        private void BWFind_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (ViewMode)
            {
                case ViewModeList.List:
                    setSearch(e.UserState as TreeNode);
                    break;
                case ViewModeList.Tree:
                    Tree.BeginUpdate();
                    if (0 < Tree.Nodes.Count && Tree.Nodes[0].Text == "Find")
                    {
                        Tree.Nodes[0].Remove();
                    }
                    // Inserting at index 0 keeps the Find root where setFind and the check above
                    // look for it.
                    Tree.Nodes.Insert(0, e.UserState as TreeNode);
                    Tree.EndUpdate();
                    break;
            }
        }
        /// <summary>
        /// Replaces the items of the list's Search group with the children of iFind; null only
        /// empties it. Only table items carry a tooltip, which Copy, Properties and View need.
        /// </summary>
        private void setSearch(TreeNode iFind)
        {
            // The group is found by its header text; if the loaded groups have none named
            // "Search", results are not shown in the list.
            ListViewGroup vSearch = List.Groups.Cast<ListViewGroup>().FirstOrDefault(g => g.Header == "Search");
            if (vSearch == null)
            {
                return;
            }
            List.BeginUpdate();
            // The group's items are copied first, because removing an item from List also removes
            // it from the group being enumerated.
            foreach (ListViewItem vItem in vSearch.Items.Cast<ListViewItem>().ToArray())
            {
                List.Items.Remove(vItem);
            }
            if (iFind != null)
            {
                foreach (TreeNode vNode in iFind.Nodes)
                {
                    ListViewItem vItem = new ListViewItem(vNode.Text);
                    // Warning nodes carry a string or no tag, so the as cast leaves their Tag
                    // null.
                    vItem.Tag = vNode.Tag as ClassTable;
                    vItem.ToolTipText = vNode.Tag is ClassTable ? vNode.ToolTipText : "";
                    vItem.Group = vSearch;
                    List.Items.Add(vItem);
                }
            }
            List.EndUpdate();
        }
        /// <summary>
        /// Completes the queue of searches: every branch except a match with FindReq either clears
        /// the results or starts one more search.
        /// </summary>
        private void BWFind_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // FindReq may have changed while this search ran, because setFind records a new
            // request but does not start a worker while one is busy. In that case the search
            // reruns with the latest request, and a request cleared meanwhile clears the results
            // again. FindText is set only when the finished search matches what was last asked
            // for.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (FindReq == e.Result.ToString())
            {
                FindText = e.Result.ToString();
            }
            else if (string.IsNullOrEmpty(FindReq.Trim()))
            {
                // FindReq is empty here, so setFind takes its clearing branch and removes results
                // of the search that just finished.
                setFind(FindReq);
            }
            else
            {
                BWFind.RunWorkerAsync(FindReq);
            }
        }
        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a null call.
        /// </summary>
        protected virtual void OnSelectionChange(SelectionChangeEventArgs e)
        {
            SelectionChangeEventHandler handler = SelectionChange;
            if (handler != null)
            {
                handler(this, e);
            }
        }
        /// <summary>
        /// Only the first selected item counts; MultiSelect is off in InitializeComponent.
        /// </summary>
        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (0 < List.SelectedItems.Count)
            {
                SelectionChangeEventArgs s = new SelectionChangeEventArgs();
                // A string tag supplies only the name; a ClassTable tag supplies name and table.
                // An item with neither, such as a search warning, raises the event with both left
                // null.
                if (List.SelectedItems[0].Tag is string)
                {
                    s.name = List.SelectedItems[0].Tag as string;
                }
                if (List.SelectedItems[0].Tag is ClassTable)
                {
                    s.name = (List.SelectedItems[0].Tag as ClassTable).name;
                    s.Table = (List.SelectedItems[0].Tag as ClassTable);
                }
                OnSelectionChange(s);
            }
        }
        /// <summary>
        /// Carries the selected item's name and, for tables, its ClassTable; either can be null.
        /// </summary>
        public class SelectionChangeEventArgs : EventArgs
        {
            public string name { get; set; }
            public ClassTable Table { get; set; }
        }
        private void Tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag is ClassTable)
            {
                SelectionChangeEventArgs vTable = new SelectionChangeEventArgs();
                vTable.name = (e.Node.Tag as ClassTable).name;
                vTable.Table = (e.Node.Tag as ClassTable);
                OnSelectionChange(vTable);
            }
        }
        private void List_Resize(object sender, EventArgs e)
        {
            if (List.Visible == true)
            {
                // Keeps the single column just narrower than the control: a width of 358 gives a
                // column of 333. The column is not resized while the list is hidden.
                ListCol0.Width = List.Width - 25;
                List.Refresh();
            }
        }
        private void Tree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking selects the node, so the context menu actions, which read
                // SelectedNode, act on the clicked node.
                Tree.SelectedNode = e.Node;
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds both views and the two workers. List and Tree share ExploreMenu and the same fill
        /// docking, and the image keys the nodes use ("find", "warning", "element", "favorites",
        /// "table") are defined in il16. The list starts with a placeholder item that stays until
        /// the first load completes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ListViewItem loadingItem = new ListViewItem(new string[] { "Loading...", "DEV", "TEST", "PRODUCTION" }, -1);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucExplorer));
            Tree = new TreeView();
            ExploreMenu = new ContextMenuStrip(components);
            MenuCopy = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            MenuProp = new ToolStripMenuItem();
            MenuView = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            MenuViewTree = new ToolStripMenuItem();
            MenuViewList = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            MenuRefresh = new ToolStripMenuItem();
            BWSync = new BackgroundWorker();
            List = new ListView();
            ListCol0 = new ColumnHeader();
            il16 = new ImageList(components);
            BWFind = new BackgroundWorker();
            ExploreMenu.SuspendLayout();
            SuspendLayout();

            Tree.BorderStyle = BorderStyle.None;
            Tree.ContextMenuStrip = ExploreMenu;
            Tree.Dock = DockStyle.Fill;
            Tree.ImageIndex = 0;
            Tree.ImageList = il16;
            Tree.Location = new Point(0, 0);
            Tree.Name = "Tree";
            Tree.SelectedImageIndex = 0;
            Tree.ShowNodeToolTips = true;
            Tree.Size = new Size(358, 676);
            Tree.TabIndex = 1;
            Tree.AfterSelect += Tree_AfterSelect;
            Tree.NodeMouseClick += Tree_NodeMouseClick;

            ExploreMenu.Items.AddRange(new ToolStripItem[] { MenuCopy, toolStripSeparator6, MenuProp, MenuView, toolStripMenuItem3, toolStripSeparator7, MenuRefresh });
            ExploreMenu.Name = "contextMenuStrip1";
            ExploreMenu.Size = new Size(147, 126);

            MenuCopy.Image = Properties.Resources.copy;
            MenuCopy.Name = "MenuCopy";
            MenuCopy.ShortcutKeys = Keys.Control | Keys.C;
            MenuCopy.Size = new Size(146, 22);
            MenuCopy.Text = "Copy";
            MenuCopy.Click += Action_Click;

            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new Size(143, 6);

            MenuProp.Image = Properties.Resources.preferences;
            MenuProp.Name = "MenuProp";
            MenuProp.ShortcutKeys = Keys.F2;
            MenuProp.Size = new Size(146, 22);
            MenuProp.Text = "Properties";
            MenuProp.Click += Action_Click;

            MenuView.Name = "MenuView";
            MenuView.Size = new Size(146, 22);
            MenuView.Text = "View";
            MenuView.Click += Action_Click;

            toolStripMenuItem3.DropDownItems.AddRange(new ToolStripItem[] { MenuViewTree, MenuViewList });
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new Size(146, 22);
            toolStripMenuItem3.Text = "Preferences";
            toolStripMenuItem3.DropDownOpening += Action_Click;

            MenuViewTree.Name = "MenuViewTree";
            MenuViewTree.Size = new Size(97, 22);
            MenuViewTree.Text = "Tree";
            MenuViewTree.Click += Action_Click;

            MenuViewList.Name = "MenuViewList";
            MenuViewList.Size = new Size(97, 22);
            MenuViewList.Text = "List";
            MenuViewList.Click += Action_Click;

            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new Size(143, 6);

            MenuRefresh.Image = Properties.Resources.refresh;
            MenuRefresh.Name = "MenuRefresh";
            MenuRefresh.ShortcutKeyDisplayString = "";
            MenuRefresh.ShortcutKeys = Keys.F5;
            MenuRefresh.Size = new Size(146, 22);
            MenuRefresh.Text = "Refresh";
            MenuRefresh.Click += Action_Click;

            BWSync.WorkerReportsProgress = true;
            BWSync.WorkerSupportsCancellation = true;
            BWSync.DoWork += BWSync_DoWork;
            BWSync.ProgressChanged += BWSync_ProgressChanged;
            BWSync.RunWorkerCompleted += BWSync_RunWorkerCompleted;

            List.BorderStyle = BorderStyle.None;
            List.Columns.AddRange(new ColumnHeader[] { ListCol0 });
            List.ContextMenuStrip = ExploreMenu;
            List.Dock = DockStyle.Fill;
            List.FullRowSelect = true;
            List.HeaderStyle = ColumnHeaderStyle.None;
            List.HideSelection = false;
            List.Items.AddRange(new ListViewItem[] { loadingItem });
            List.Location = new Point(0, 0);
            List.MultiSelect = false;
            List.Name = "List";
            List.ShowItemToolTips = true;
            List.Size = new Size(358, 676);
            List.TabIndex = 2;
            List.UseCompatibleStateImageBehavior = false;
            List.View = View.Details;
            List.SelectedIndexChanged += List_SelectedIndexChanged;
            List.Resize += List_Resize;

            ListCol0.Width = 230;

            il16.ImageStream = (ImageListStreamer)resources.GetObject("il16.ImageStream");
            il16.TransparentColor = Color.Transparent;
            il16.Images.SetKeyName(0, "earth_connection.png");
            il16.Images.SetKeyName(1, "earth_time.png");
            il16.Images.SetKeyName(2, "refresh");
            il16.Images.SetKeyName(3, "server");
            il16.Images.SetKeyName(4, "server_connection");
            il16.Images.SetKeyName(5, "server_time");
            il16.Images.SetKeyName(6, "server_ok");
            il16.Images.SetKeyName(7, "tables");
            il16.Images.SetKeyName(8, "data_table");
            il16.Images.SetKeyName(9, "scroll_add");
            il16.Images.SetKeyName(10, "data_scroll");
            il16.Images.SetKeyName(11, "elements1");
            il16.Images.SetKeyName(12, "elements2");
            il16.Images.SetKeyName(13, "icon-loading-small");
            il16.Images.SetKeyName(14, "server_warning");
            il16.Images.SetKeyName(15, "warning");
            il16.Images.SetKeyName(16, "chrome");
            il16.Images.SetKeyName(17, "data_certificate");
            il16.Images.SetKeyName(18, "element_copy");
            il16.Images.SetKeyName(19, "element");
            il16.Images.SetKeyName(20, "star_yellow");
            il16.Images.SetKeyName(21, "star_yellow_add");
            il16.Images.SetKeyName(22, "objects");
            il16.Images.SetKeyName(23, "favorites");
            il16.Images.SetKeyName(24, "sys_db_object");
            il16.Images.SetKeyName(25, "Fields");
            il16.Images.SetKeyName(26, "UI Action");
            il16.Images.SetKeyName(27, "Business Rule");
            il16.Images.SetKeyName(28, "table");
            il16.Images.SetKeyName(29, "script");
            il16.Images.SetKeyName(30, "snippets");
            il16.Images.SetKeyName(31, "find");

            BWFind.WorkerReportsProgress = true;
            BWFind.WorkerSupportsCancellation = true;
            BWFind.DoWork += BWFind_DoWork;
            BWFind.ProgressChanged += BWFind_ProgressChanged;
            BWFind.RunWorkerCompleted += BWFind_RunWorkerCompleted;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(List);
            Controls.Add(Tree);
            Name = "ucExplorer";
            Size = new Size(358, 676);
            ExploreMenu.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
