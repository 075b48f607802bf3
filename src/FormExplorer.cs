/*
 * Drives the main explorer window: a tree of linked instances whose folders, tables, items,
 * scripts and sandbox browser windows are filled on demand and acted on through menus. Each link's
 * subtree is built by TreeView_LinkReload, and tables, favourites and scripts are refreshed by
 * their own reload methods; each reload does its slow work in a BackgroundWorker and changes the
 * tree only from its ProgressChanged and RunWorkerCompleted handlers. Almost every menu item
 * routes to action_click, which tests the sender and usually the node type from
 * ClassGlobal.getType, while TreeMenu_Opening shows only the entries that fit the selected node.
 * Search results are kept as one "data_find" node inserted at index 0 under each link node.
 * Persistent options are read from and saved to Settings.Default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using callalio.explorer.windows.Properties;

using callalio.explorer.windows.Classes;
using callalio.explorer.windows.Forms;
using Application = System.Windows.Forms.Application;

namespace callalio.explorer.windows
{



    /// <summary>
    /// Main form showing the linked instances in a tree
    /// </summary>
    public partial class FormExplorer : Form
    {

        /// <summary>
        /// Every ClassChrome started by StartChrome is kept here for the form's lifetime, so that
        /// the final close in FormExplorer_FormClosing can dispose each one; entries are never
        /// removed.
        /// </summary>
        private List<ClassChrome> Chromes = new List<ClassChrome>();




        /// <summary>
        /// Initializes a new instance of the <see cref="FormExplorer" /> class.
        /// </summary>
        public FormExplorer()
        {
            // Must run first, because InitializeDesign reads and changes the controls it creates.
            InitializeComponent();

            // Sizes the search box, loads the link nodes and applies the saved visibility
            // settings.
            InitializeDesign();

        }

 

        /// <summary>
        /// Starts the chrome.
        /// </summary>
        /// <param name="iLink">I link.</param>
        /// <param name="iParent">The i parent.</param>
        private void StartChrome(ClassLink iLink, TreeNode iParent)
        {
            // Anything thrown while creating the ClassChrome or adding its node is caught below;
            // errors from NavTo happen later on the worker thread and are reported by
            // RunWorkerCompleted instead.
            try
            {
                // The link's address is handed to the new ClassChrome together with the value
                // 3000.
                var lChrome = new ClassChrome(iLink.link, 3000);
                // Registered before navigation starts, so it is disposed on close even if NavTo
                // later fails.
                Chromes.Add(lChrome);

                // The count already includes the "New chrome" entry, so the first window added
                // under a folder is named "Chrome 1", the next "Chrome 2", and so on. The node's
                // Tag holds the ClassChrome, which the show, hide and view actions cast back from
                // TreeView.SelectedNode.Tag.
                var lNode = new TreeNode { Text = "Chrome " + iParent.Nodes.Count, Tag = lChrome, ImageKey = "Chrome", SelectedImageKey = "Chrome" };
                iParent.Nodes.Add(lNode);
                // A count of two means this is the first window below the "New chrome" entry, so
                // the folder is expanded only then; later windows leave the user's expand state
                // alone.
                if (iParent.Nodes.Count == 2)
                {
                    if (!iParent.IsExpanded)
                        iParent.Expand();
                }
                // Lets the tree repaint with the new node before the worker is started.
                Application.DoEvents();
                // NavTo runs off the UI thread so the window stays responsive while the page
                // loads; the ClassChrome is passed as the worker argument and cast back in DoWork.
                var lNavToWorker = new BackgroundWorker();
                lNavToWorker.DoWork += (s, args) => { (args.Argument as ClassChrome).NavTo(); };
                lNavToWorker.RunWorkerCompleted += (s, args) =>
                {
                    // An exception in DoWork surfaces here as args.Error on the UI thread, where a
                    // message box can be shown.
                    if (args.Error != null)
                        MessageBox.Show(args.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                };
                // The worker starts only after both handlers are attached, so a fast failure is
                // still reported.
                lNavToWorker.RunWorkerAsync(lChrome);
            }
            catch (Exception iEx)
            {
                // A message containing the driver-version phrase gets its own dialog; the test is
                // "greater than zero", so the phrase must appear after the first character of the
                // message, and any other message falls to the plain error box.
                if (0 < iEx.Message.IndexOf("This version of ChromeDriver"))
                {
                    // Answering Yes opens the download page and then the application's startup
                    // folder, in that order.
                    if (MessageBox.Show(iEx.Message + "\n\nGo to download page?", "Error!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                    {
                        // Both Process.Start calls hand the string to the shell, which opens the
                        // page in the default browser and the folder in the file explorer.
                        Process.Start("https://chromedriver.chromium.org/downloads");
                        // Opens the folder the executable runs from.
                        Process.Start(Application.StartupPath);
                    }
                }
                else
                    MessageBox.Show(iEx.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);


            }
        }




        /// <summary>
        /// Do InitializeDesign
        /// </summary>
        private void InitializeDesign()
        {
            // The sizing handler ignores its arguments, so it can be called with nulls to size the
            // search box once before the first Resize event.
            toolStrip_Resize(null, null);
            // Clears first so the roots come only from ClassGlobal.doLinks.
            TreeView.Nodes.Clear();
            // Each node returned by doLinks becomes a root; their subtrees are filled later, when
            // TreeView_BeforeExpand or a refresh calls TreeView_LinkReload.
            foreach (var lNode in ClassGlobal.doLinks())
                TreeView.Nodes.Add(lNode);

            // The status bar follows the saved ViewStatusBar flag, which the status bar toggles in
            // action_click keep in step.
            statusStrip.Visible = Settings.Default.ViewStatusBar;
            // The menu is shown if it is locked on or was left visible by the Alt toggle in
            // FormExplorer_KeyDown.
            menuStrip.Visible = (Settings.Default.ViewMenuLock || Settings.Default.ViewMenuShow);
        }

        /// <summary>
        /// Handles the Resize event of the toolStrip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void toolStrip_Resize(object sender, EventArgs e)
        {
            // Any layout exception is only written to debug output, so a failed resize leaves the
            // box at its previous size instead of stopping the form.
            try
            {
                // AutoSize must be off or the ToolStrip would size the box to its content and
                // ignore the width set below.
                FindText.AutoSize = false;
                // The search box takes whatever the two buttons and a 10 pixel margin leave; with
                // the designer sizes 333 - (29 + 32 + 10) gives 262. A strip narrower than the
                // buttons would make the width negative.
                int lWidth = toolStrip.Width - (doProperties.Width + doFind.Width + 10);
                // Mono lays a hosted box out at its preferred size, the width of its text, so the
                // width is also given as the box's minimum.
                FindText.TextBox.MinimumSize = new System.Drawing.Size(lWidth, 0);
                // The height 25 matches the strip height set in the designer.
                FindText.Size = new System.Drawing.Size(lWidth, 25);
            }
            catch (Exception ex)
            {
                // Only the message is kept, and only in debug output.
                Debug.Print(ex.Message);
            }
        }

        /// <summary>
        /// Handles the KeyDown event of the FormExplorer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        private void FormExplorer_KeyDown(object sender, KeyEventArgs e)
        {
            // The form receives keys before its controls because KeyPreview is set, so Alt toggles
            // the menu from anywhere; while ViewMenuLock is set the menu stays as it is.
            if (e.Alt && !Settings.Default.ViewMenuLock)
            {
                // The new visibility is saved at once so InitializeDesign restores it on the next
                // start.
                menuStrip.Visible = !menuStrip.Visible;
                Settings.Default.ViewMenuShow = menuStrip.Visible;
                Settings.Default.Save();
            }
            // Ctrl+F moves focus to the search box and selects its text, so typing replaces the
            // previous search.
            if (e.Control)
                switch (e.KeyCode)
                {
                    case Keys.F:
                        FindText.Focus();
                        FindText.SelectAll();
                        break;
                }
        }

        /// <summary>
        /// Handles the FormClosing event of the FormExplorer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs" /> instance containing the event data.</param>
        private void FormExplorer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close requested by the user is turned into hiding when ViewMinOnClose is set;
            // Application.Exit, used by the Exit and Quit items, closes with
            // CloseReason.ApplicationExitCall and takes the else branch.
            if (Settings.Default.ViewMinOnClose && (e.CloseReason == CloseReason.UserClosing))
            {
                // Cancelling keeps the form and its tree alive; sysTrayIcon_DoubleClick brings it
                // back.
                e.Cancel = true;
                // Minimizing before hiding means the window comes back through the Normal state
                // set in sysTrayIcon_DoubleClick.
                WindowState = FormWindowState.Minimized;
                Hide();
            }
            else
            {
                // The window is hidden first so it disappears before the chrome windows are
                // disposed.
                Hide();
                // The count is read before disposal, so temporary files are cleared only when at
                // least one chrome window was started in this session.
                int lCount = Chromes.Count;
                foreach (ClassChrome lChrome in Chromes)
                    lChrome.Dispose();
                if (0 < lCount)
                    ClassGlobal.clearTemp();
            }
        }

        /// <summary>
        /// Handles the Click event of the doFind control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void doFind_Click(object sender, EventArgs e)
        {
            // Runs when the split button is clicked, before its drop-down is used, so "Paste &
            // Find" is enabled only when the clipboard holds text; an empty clipboard disables it.
            doFindPasteGo.Enabled = (Clipboard.GetText() != "");

        }

        /// <summary>
        /// Handles the DoubleClick event of the sysTrayIcon control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void sysTrayIcon_DoubleClick(object sender, EventArgs e)
        {
            // Undoes the hiding and minimizing done in FormExplorer_FormClosing.
            Show();
            // Set after Show so the restored window is not left minimized.
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Handles the Click event of the action control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void action_click(object sender, EventArgs e)
        {
            // One handler serves menu clicks, the DropDownOpening of the Options menu and the
            // properties button, and direct calls from TreeView_NodeMouseDoubleClick with a null
            // e; each block tests the sender on its own, without else, so every test runs for each
            // call. Both "Add link" items open the same dialog.
            if ((sender == doLinkAdd) || (sender == TreeMenuLinkAdd))
            {
                // The dialog is disposed after use; only on OK is its node added as a new root.
                using (FormLinkAdd lForm = new FormLinkAdd())
                {
                    if (lForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The node is added before loading so TreeView_LinkReload can fill it in
                        // place and show progress on it.
                        TreeView.Nodes.Add(lForm.Node);
                        // A forced load is used for a link that has just been added.
                        TreeView_LinkReload(lForm.Node, true);
                    }
                }

            }
            // The two-argument getType also receives the node text, so the "New chrome" entry is
            // matched by its text as well as by "chrome_new". Every branch finds the sandbox
            // folder by its key "Chrome", which only exists after TreeView_LinkReload has built
            // the link's subtree; [0] throws if it is absent.
            if (sender == TreeMenuChrome)
                switch (ClassGlobal.getType(TreeView.SelectedNode, TreeView.SelectedNode.Text ))
                {
                    case "table":
                        {
                            break;
                        }
                    case "chromes":
                        {
                            // Selected is the sandbox folder itself, so its parent is the link
                            // node and the folder is found again under it by key.
                            var lNodeServer = TreeView.SelectedNode.Parent;
                            var lNodeChrome = lNodeServer.Nodes.Find("Chrome", false)[0];
                            StartChrome(TreeView.SelectedNode.Parent.Tag as ClassLink, lNodeChrome);
                            break;
                        }
                    case "chrome_new":
                    case "New chrome":
                        {
                            // Selected is the "New chrome" entry, two levels under the link node.
                            var lNodeServer = TreeView.SelectedNode.Parent.Parent;
                            var lNodeChrome = lNodeServer.Nodes.Find("Chrome", false)[0];
                            StartChrome(ClassGlobal.getLink(TreeView.SelectedNode), lNodeChrome);
                            break;
                        }
                    case "link":
                        {
                            // Selected is the link node, whose direct child holds the sandbox
                            // folder.
                            var lNodeServer = TreeView.SelectedNode;
                            var lNodeChrome = lNodeServer.Nodes.Find("Chrome", false)[0];
                            StartChrome(ClassGlobal.getLink(TreeView.SelectedNode), lNodeChrome);
                            break;
                        }
                }

            if (sender == TreeMenuChromeHide)
            {
                // Hide and Show act only on nodes of type "chrome", whose Tag is the ClassChrome
                // set in StartChrome.
                var type = ClassGlobal.getType(TreeView.SelectedNode);
                if (type == "chrome")
                    (TreeView.SelectedNode.Tag as ClassChrome).Hide();
            }

            if (sender == TreeMenuChromeShow)
            {
                var type = ClassGlobal.getType(TreeView.SelectedNode);
                if (type == "chrome")
                    (TreeView.SelectedNode.Tag as ClassChrome).Show();
            }

            if( sender == doView360)
            {
                // The 360 view opens modeless, without a node from the File menu and with the
                // selected node from the tree menu.
                var lForm = new Form360();
                lForm.Show();
            }
            
            if (sender == TreeMenu360)
            {
                var lForm = new Form360(TreeView.SelectedNode);
                lForm.Show();
            }

            // Copy puts the node's tooltip text on the clipboard for tables, favourites and items;
            // a link node copies nothing.
            if (sender == TreeMenuCopy)
                switch (ClassGlobal.getType(TreeView.SelectedNode))
                {
                    case "link":
                        {
                            break;
                        }
                    case "table":
                    case "favorit":
                    case "item":
                        {
                            Clipboard.SetText(TreeView.SelectedNode.ToolTipText);
                            break;
                        }
                }


            // Refresh dispatches by node type and forces a reload in every reload branch.
            if (sender == TreeMenuRefresh)
                switch (ClassGlobal.getType(TreeView.SelectedNode))
                {
                    // An empty type reloads the full set of roots from ClassGlobal.doLinks,
                    // discarding all expanded subtrees.
                    case "":
                        TreeView.Nodes.Clear();
                        foreach (var item in ClassGlobal.doLinks())
                        {
                            TreeView.Nodes.Add(item);
                        }
                        break;
                    case "chromes":
                        TreeMenuChrome.Visible = true;
                        toolStripSeparator7.Visible = true;
                        TreeMenuRefresh.Visible = true;
                        break;
                    case "scripts":
                        // Rebuilds the scripts folder under the selected node.
                        TreeView_ScriptReload(TreeView.SelectedNode, true);
                        break;
                    case "link":
                        // Forced reload of the link's whole subtree.
                        TreeView_LinkReload(TreeView.SelectedNode, true);
                        break;
                    case "table":
                        TreeView_TableReload(TreeView.SelectedNode, true);
                        break;
                    case "favorit":
                        // A favourite is refreshed like a table only when its ClassFav wraps a
                        // ClassTable; any other favourite is left as it is.
                        if ((TreeView.SelectedNode.Tag as ClassFav).Tag != null && (TreeView.SelectedNode.Tag as ClassFav).Tag is ClassTable)
                            TreeView_TableReload(TreeView.SelectedNode, true);
                        break;
                }


            if (sender == TreeMenuFav)
                switch (ClassGlobal.getType(TreeView.SelectedNode))
                {
                    case "table":
                        {
                            // The second argument is the current doFavExists result, the same test
                            // TreeMenu_Opening uses to pick the yellow or grey star, so the item
                            // acts on the table depending on whether it is already a favourite.
                            ClassGlobal.getLink(TreeView.SelectedNode).doFav(TreeView.SelectedNode, ClassGlobal.getLink(TreeView.SelectedNode).doFavExists(TreeView.SelectedNode));
                            // Rebuilds the Favorites folder of the link that owns the selected
                            // node, then syncs that link.
                            TreeView_FavoriteReload(ClassGlobal.getLinkNode(TreeView.SelectedNode));
                            ClassGlobal.doLinkSync(ClassGlobal.getLink(TreeView.SelectedNode));
                            break;
                        }
                }

            if (sender == TreeMenuFavDel)
            {
                // Remove passes true unconditionally, then rebuilds the Favorites folder and syncs
                // the link the same way as adding.
                ClassGlobal.getLink(TreeView.SelectedNode).doFav(TreeView.SelectedNode, true);
                TreeView_FavoriteReload(ClassGlobal.getLinkNode(TreeView.SelectedNode));
                ClassGlobal.doLinkSync(ClassGlobal.getLink(TreeView.SelectedNode));
            }


            if (sender == TreeMenuProp)
                switch (ClassGlobal.getType(TreeView.SelectedNode))
                {
                    case "link":
                        // The link dialog is modal; OK syncs the edited link and renames the node,
                        // while Abort calls doLinkSync with true and removes the node only when
                        // that call returns true.
                        using (FormLinkProp lForm = new FormLinkProp(TreeView.SelectedNode))
                        {
                            switch (lForm.ShowDialog(this))
                            {
                                case DialogResult.OK:
                                    ClassGlobal.doLinkSync(lForm.Item);
                                    TreeView.SelectedNode.Text = lForm.Item.name;
                                    break;
                                case DialogResult.Abort:
                                    if (ClassGlobal.doLinkSync(lForm.Item, true))
                                        TreeView.SelectedNode.Remove();
                                    break;
                            }
                        }
                        break;

                    case "table":
                        {
                            // Table, item and favourite properties open modeless windows given the
                            // table or item and its owning link.
                            var lForm = new FormTableProp( ClassGlobal.getTable(TreeView.SelectedNode), ClassGlobal.getLink(TreeView.SelectedNode));
                            lForm.Show();
                        }
                        break;
                    case "item":
                        {
                            FormView lForm = new FormView(ClassGlobal.getItem(TreeView.SelectedNode), ClassGlobal.getLink(TreeView.SelectedNode));
                            lForm.Show();
                        }
                        break;
                    case "favorit":
                        {
                            var lForm = new FormTableProp(  ClassGlobal.getTable(TreeView.SelectedNode), ClassGlobal.getLink(TreeView.SelectedNode));
                            lForm.Show();
                        }
                        break;
                }


            if (sender == TreeMenuView)
                switch (ClassGlobal.getType(TreeView.SelectedNode))
                {
                    case "link":
                        {
                            // A link opens its base address.
                            ClassGlobal.doOpenURL(ClassGlobal.getLink(TreeView.SelectedNode).link);
                            break;
                        }
                    case "table":
                        {
                            ClassLink lLink = ClassGlobal.getLink(TreeView.SelectedNode);
                            ClassTable lTable = ClassGlobal.getTable(TreeView.SelectedNode);
                            // A table opens the list page built from the link address and the
                            // table name; table "task" gives "<link>/task_list.do".
                            ClassGlobal.doOpenURL(string.Format("{0}/{1}_list.do", lLink.link, lTable.name));
                            break;
                        }
                    case "item":
                        {
                            ClassLink lLink = ClassGlobal.getLink(TreeView.SelectedNode);
                            ClassItem lItem = ClassGlobal.getItem(TreeView.SelectedNode);
                            // An item opens its record page from its kind and sys_id, in the form
                            // "<link>/<kind>.do?sys_id=<id>".
                            ClassGlobal.doOpenURL(string.Format("{0}/{1}.do?sys_id={2}", lLink.link, lItem.kind, lItem.sys_id));
                            break;
                        }
                    case "chrome":
                        (TreeView.SelectedNode.Tag as ClassChrome).Show();
                        break;
                    case "favorit":
                        {
                            // A favourite builds the same list address as a table, using the
                            // ClassTable held in the favourite's Tag.
                            ClassFav lFav = TreeView.SelectedNode.Tag as ClassFav;
                            ClassLink lLink = ClassGlobal.getLink(TreeView.SelectedNode);
                            ClassTable lTable = lFav.Tag as ClassTable;
                            ClassGlobal.doOpenURL(string.Format("{0}/{1}_list.do", lLink.link, lTable.name));
                            break;
                        }
                }
             
            // The File and tray Script items open an empty script window with no node.
            if (sender == doScript || sender == doScriptTray)
            {
                var lForm = new FormScript();
                                 lForm.Show(); 
            }

            // From the tree menu the selected node is handed to FormScript for each of the four
            // accepted types.
            if (sender == TreeMenuScript)
                switch (ClassGlobal.getType(TreeView.SelectedNode))
                {
                    case "script_new":
                        {
                            var lForm = new FormScript(TreeView.SelectedNode);
                                lForm.Show();
                            break;
                        }
                    case "script":
                        {
                            var lForm = new FormScript(TreeView.SelectedNode);
                            lForm.Show();
                            break;
                        }
                    case "scripts":
                        {
                            var lForm = new FormScript(TreeView.SelectedNode);
                            lForm.Show();
                            break;
                        }
                    case "link":
                        {
                            var lForm = new FormScript(TreeView.SelectedNode);
                            lForm.Show();
                            break;
                        }
                }

            // Link and table nodes are passed directly; a favourite is opened with its wrapped
            // table and its link instead.
            if (sender == TreeMenuBrowser)
                switch (ClassGlobal.getType(TreeView.SelectedNode))
                {
                    case "link":
                        {
                            var lForm = new FormBrowser(TreeView.SelectedNode);
                            lForm.Show();
                            break;
                        }
                    case "table":
                        {
                            var lForm = new FormBrowser(TreeView.SelectedNode);
                            lForm.Show();
                            break;
                        }
                    case "favorit":
                        {
                            ClassFav lFav = TreeView.SelectedNode.Tag as ClassFav;
                            ClassLink lLink = ClassGlobal.getLink(TreeView.SelectedNode);
                            ClassTable lTable = lFav.Tag as ClassTable;
                            var lForm = new FormBrowser(lTable, lLink);
                            lForm.Show();
                            break;
                        }
                }

            // The File and tray items open a browser window with no node.
            if (sender == doBrowser || sender == doBrowers)
            {
                var lForm = new FormBrowser();
                lForm.Show();
            }

            if (sender == doFind)
            {
                FindText.Focus();
            }
            if (sender == doFindClear)
            {
                FindText.Clear();
                FindText.Focus();
            }
            if (sender == doFindPasteGo)
            {
                FindText.Text = Clipboard.GetText();
                FindText.Focus();
            }

            // Runs on DropDownOpening of the properties button so its check marks reflect the
            // saved settings each time it opens.
            if (sender == doProperties)
            {
                doMenuTreeTables.Checked = Settings.Default.ViewTreeView;
                doMenuStatusbar.Checked = Settings.Default.ViewStatusBar;
                doMenuMinOnClose.Checked = Settings.Default.ViewMinOnClose;
            }

            // Same synchronisation for the Options menu, which also shows the menu lock.
            if (sender == MenuView)
            {
                doViewTreeTables.Checked = Settings.Default.ViewTreeView;
                doViewStatusbar.Checked = Settings.Default.ViewStatusBar;
                doViewMinOnClose.Checked = Settings.Default.ViewMinOnClose;
                doViewMenuLock.Checked = Settings.Default.ViewMenuLock;
            }

            // The tree view flag is only toggled and saved here; nothing on this form reads it.
            if ((sender == doViewTreeTables) || (sender == doMenuTreeTables))
            {
                Settings.Default.ViewTreeView = !Settings.Default.ViewTreeView;
                Settings.Default.Save();
            }
            if (sender == doViewMenuLock)
            {
                Settings.Default.ViewMenuLock = !Settings.Default.ViewMenuLock;
                Settings.Default.Save();
            }
            // The strip is toggled first and its actual visibility saved, so the setting matches
            // what InitializeDesign will restore.
            if ((sender == doViewStatusbar) || (sender == doMenuStatusbar))
            {
                statusStrip.Visible = !statusStrip.Visible;
                Settings.Default.ViewStatusBar = statusStrip.Visible;
                Settings.Default.Save();
            }
            if ((sender == doViewMinOnClose) || (sender == doMenuMinOnClose))
            {
                Settings.Default.ViewMinOnClose = !Settings.Default.ViewMinOnClose;
                Settings.Default.Save();
            }

            // After an OK in the settings dialog, a set menu lock forces the menu to show.
            if ((sender == doSettings) || (sender == doMenuSettings))
            {
                using (FormSettings lForm = new FormSettings())
                {
                    if (lForm.ShowDialog(this) == DialogResult.OK)
                        if (Settings.Default.ViewMenuLock)
                            menuStrip.Visible = true;
                }
            }

            // Exit and Quit end the application; FormClosing still runs, but with a reason that
            // skips minimize-on-close.
            if ((sender == doExit) || (sender == doQuit))
                Application.Exit();
        }



        /// <summary>
        /// Handles the Opening event of the TreeMenu control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs" /> instance containing the event data.</param>
        private void TreeMenu_Opening(object sender, CancelEventArgs e)
        {
            // Every entry is hidden first and then only those fitting the selected node's type are
            // shown again, so no entry stays visible from the previous opening.
            TreeMenuLinkAdd.Visible = false;
            TreeMenuCopy.Visible = false;
            TreeMenuFav.Visible = false;
            TreeMenuFavDel.Visible = false;
            toolStripSeparator2.Visible = false;
            TreeMenuProp.Visible = false;
            TreeMenuChrome.Visible = false;
            TreeMenuScript.Visible = false;
            TreeMenuView.Visible = false;
            TreeMenuBrowser.Visible = false;
            toolStripSeparator7.Visible = false;
            TreeMenuRefresh.Visible = false;
            TreeMenuChromeShow.Visible = false;
            TreeMenuChromeHide.Visible = false;

            // The selected node is current here because TreeView_MouseDown and
            // TreeView_NodeMouseClick select the right-clicked node.
            switch (ClassGlobal.getType(TreeView.SelectedNode))
            {
                case "link":
                    // The "server_ok" image is set only after TreeView_LinkReload completes
                    // without error, so before a link is loaded its menu offers adding a link but
                    // not sandbox, script or browser.
                    TreeMenuLinkAdd.Visible = (TreeView.SelectedNode.ImageKey != "server_ok");
                    toolStripSeparator2.Visible = (TreeView.SelectedNode.ImageKey != "server_ok");
                    TreeMenuChrome.Visible = (TreeView.SelectedNode.ImageKey == "server_ok");
                    TreeMenuScript.Visible = (TreeView.SelectedNode.ImageKey == "server_ok");
                    TreeMenuView.Visible = true;
                    TreeMenuBrowser.Visible = (TreeView.SelectedNode.ImageKey == "server_ok");
                    TreeMenuRefresh.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuProp.Visible = true;
                    break;
                case "favorit":
                    TreeMenuCopy.Visible = true;
                    toolStripSeparator2.Visible = true;
                    TreeMenuFavDel.Visible = true;
                    TreeMenuView.Visible = true;
                    TreeMenuBrowser.Visible = true;
                    TreeMenuRefresh.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuProp.Visible = true;
                    break;
                case "table":
                    TreeMenuCopy.Visible = true;
                    toolStripSeparator2.Visible = true;
                    // A table under the Favorites folder can only be removed; elsewhere it can be
                    // added, with the star image showing whether it already is a favourite.
                    if (ClassGlobal.getFavUnder(TreeView.SelectedNode))
                        TreeMenuFavDel.Visible = true;
                    else
                    {
                        TreeMenuFav.Image = (ClassGlobal.getLink(TreeView.SelectedNode).doFavExists(TreeView.SelectedNode)) ? Resources.star_yellow : Resources.star_grey;
                        TreeMenuFav.Visible = true;
                    }
                    TreeMenuView.Visible = true;
                    TreeMenuBrowser.Visible = true;
                    TreeMenuRefresh.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuProp.Visible = true;

                    break;
                case "item":
                    TreeMenuCopy.Visible = true;
                    toolStripSeparator2.Visible = true;
                    TreeMenuView.Visible = true;
                    TreeMenuRefresh.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuProp.Visible = true;
                    break;

                case "chromes":
                    TreeMenuChrome.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuRefresh.Visible = true;
                    break;

                // Setting Cancel stops the menu from opening for nodes that have no entries.
                case "chrome_new":
                    e.Cancel = true;
                    break;
                case "chrome":
                    TreeMenuView.Visible = true;

                    toolStripSeparator7.Visible = true;
                    TreeMenuChromeShow.Visible = true;
                    TreeMenuChromeHide.Visible = true;
                    break;

                case "tablefolder":
                case "script_new":
                case "sys_ui_action":
                    e.Cancel = true;
                    break;

                case "scripts":
                    TreeMenuScript.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuRefresh.Visible = true;
                    break;
                case "script":
                    TreeMenuCopy.Visible = true;
                    toolStripSeparator2.Visible = true;
                    TreeMenuFav.Visible = true;
                    TreeMenuView.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuRefresh.Visible = true;
                    break;

                case "scriptnow":
                    TreeMenuCopy.Visible = true;
                    toolStripSeparator2.Visible = true;
                    TreeMenuFav.Visible = true;
                    TreeMenuView.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuRefresh.Visible = true;
                    break;
                // Script types share the same entries; for "sys_script" the properties entry stays
                // hidden, as set at the top.
                case "sys_script":
                    TreeMenuCopy.Visible = true;
                    toolStripSeparator2.Visible = true;
                    TreeMenuFav.Visible = true;
                    TreeMenuProp.Visible = false;
                    TreeMenuView.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuRefresh.Visible = true;
                    break;
                case "objects":
                    TreeMenuView.Visible = true;
                    toolStripSeparator7.Visible = true;
                    TreeMenuRefresh.Visible = true;
                    break;
                // Any type not listed above, such as a blank area with no node type, offers only
                // adding a link.
                default:
                    TreeMenuLinkAdd.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// The unforced overload is what TreeView_BeforeExpand uses on the first expansion of a
        /// link.
        /// </summary>
        private void TreeView_LinkReload(TreeNode iNode)
        {
            TreeView_LinkReload(iNode, false);
        }
        
        /// <summary>
        /// TreeView_LinkReload
        /// </summary>
        /// <param name="iNode"></param>
        private void TreeView_LinkReload(TreeNode iNode, bool iForce)
        {
            // The status bar is reset on the UI thread before any work starts.
            StatusLabelSync.Text = "Sync working...";
            StatusProgressBarSync.Visible = true;
            StatusProgressBarSync.Value = 0;

            // Old children are cleared and the clock image marks the link as loading until
            // RunWorkerCompleted sets success or warning.
            iNode.Nodes.Clear();
            iNode.ImageKey = "server_time";
            iNode.SelectedImageKey = "server_time";

            // The link node's Tag must be a ClassLink; the worker reads fLink off the UI thread.
            ClassLink fLink = iNode.Tag as ClassLink;

            // The keys "Favorites" and "Chrome" are what TreeView_FavoriteReload and action_click
            // look these folders up by, so renaming them breaks those lookups.
            TreeNode fNodeFavorites = iNode.Nodes.Add("Favorites", "Favorites", "favorites", "favorites");
            fNodeFavorites.Tag = "favorites";
            fNodeFavorites.Nodes.Add(ClassGlobal.getNode("New favorite", "Create favorite", "favorite_add", "star_yellow_add"));

            // The Objects folder starts with a loading placeholder, replaced by the table tree at
            // progress 80.
            TreeNode fNodeTables = iNode.Nodes.Add("Objects", "Objects", "objects", "objects");
            fNodeTables.Tag = "objects";
            fNodeTables.Nodes.Add(ClassGlobal.getNode("loading...", "icon-loading-small"));

            // The sandbox folder is keyed "Chrome" but shows the text "Sandbox"; its "New chrome"
            // entry is what StartChrome counts when naming windows.
            TreeNode fNodeChrome = iNode.Nodes.Add("Chrome", "Sandbox", "chrome", "chrome");
            fNodeChrome.Tag = "chromes";
            fNodeChrome.Nodes.Add(ClassGlobal.getNode("New chrome", "Open new Sandbox", "chrome_new", "chrome"));

            TreeNode fNodeScripts = iNode.Nodes.Add("Scripts", "Scripts", "data_scroll", "data_scroll");
            fNodeScripts.Tag = "scripts";
            fNodeScripts.Nodes.Add(ClassGlobal.getNode("New script", "Start new script", "script_new", "scroll_add"));

            // DoWork runs off the UI thread and changes no tree node already shown; each node it
            // produces travels through ReportProgress, and ProgressChanged adds it on the UI
            // thread.
            BackgroundWorker fWorker = new BackgroundWorker();
            fWorker.WorkerReportsProgress = true;
            fWorker.WorkerSupportsCancellation = true;
            // The progress values double as message codes: 1 sets the label, 20 with a ClassFav
            // adds a favourite, 30 with a TreeNode adds a script node, 80 with a TreeNode replaces
            // the Objects placeholder, and only other values move the bar.
            fWorker.DoWork += (s, e) =>
            {
                fWorker.ReportProgress(1);

                if (0 < fLink.Favorites.Count)
                {
                    // Favourites fill the bar to 20 in integer steps; three favourites give a step
                    // of 6 and values 6, 12, 18. With more than 20 favourites the step is 0, and
                    // one favourite gives 20, which the handler treats as a code and does not
                    // draw.
                    var pStep = 20 / fLink.Favorites.Count;
                    var pPercent = 0;
                    foreach (ClassFav lFav in fLink.Favorites)
                    {
                        pPercent += pStep;
                        fWorker.ReportProgress(pPercent);
                        // Each favourite is sent separately with code 20 so its node is built on
                        // the UI thread.
                        fWorker.ReportProgress(20, lFav);
                    }
                }
                // A bare 20 carries no ClassFav, so it only matches case 20 and changes nothing.
                fWorker.ReportProgress(20);

                var fNodes = ClassGlobal.doScripts(fLink.name);

                if (fNodes.Length != 0)
                {
                    // Script nodes fill 20 to 30; two scripts give a step of 5 and values 25 and
                    // 30, and more than ten give a step of 0.
                    var nStep = 10 / fNodes.Length;
                    var nPercent = 20;
                    foreach (var lNode in fNodes)
                    {
                        nPercent += nStep;
                        fWorker.ReportProgress(nPercent);
                        fWorker.ReportProgress(30, lNode);
                    }
                }
                fWorker.ReportProgress(30);

                // The snippet node is sent with code 30 and lands in the Scripts folder after the
                // scripts.
                var fNodeSnippet = ClassGlobal.doScriptsSnippet();
                fWorker.ReportProgress(30, fNodeSnippet);

                fWorker.ReportProgress(40);
                // Loading the link's data is the long step, between 40 and 60 on the bar.
                fLink.doLoad(iForce);

                fWorker.ReportProgress(60);
                // The table tree is built and prepared with "empty" placeholders here, before it
                // is sent to the UI thread at 80.
                fWorker.ReportProgress(80, TreeView_TableEmpty(fLink.doTableNode()));
            };
            fWorker.ProgressChanged += (s, e) =>
            {
                // Runs on the UI thread, so it may change the tree and status bar.
                switch (e.ProgressPercentage)
                {
                    case 1:
                        StatusLabelSync.Text = "Sync working...";
                        StatusProgressBarSync.Visible = true;
                        break;
                    case 20:
                        if (e.UserState is ClassFav)
                        {
                            ClassFav pFav = e.UserState as ClassFav;
                            // A favourite node gets an "empty" child so it shows an expand glyph
                            // and TreeView_BeforeExpand can load it.
                            TreeNode pNode = ClassGlobal.getNode(pFav.name, pFav.name, pFav, "table");
                            pNode.Nodes.Add("empty");
                            fNodeFavorites.Nodes.Add(pNode);
                        }
                        break;
                    case 30:
                        if (e.UserState is TreeNode)
                        {
                            TreeNode pNode = e.UserState as TreeNode;
                            fNodeScripts.Nodes.Add(pNode);
                        }
                        break;
                    case 80:
                        if (e.UserState is TreeNode)
                        {
                            TreeNode pNode = e.UserState as TreeNode;
                            // The loading placeholder is removed and the prepared table tree takes
                            // its place.
                            fNodeTables.Nodes.Clear();
                            fNodeTables.Nodes.Add(pNode);
                        }
                        break;
                    default:
                        StatusProgressBarSync.Value = e.ProgressPercentage;
                        break;
                }
            };

                // Runs on the UI thread after DoWork ends, whether it finished or threw.
                fWorker.RunWorkerCompleted += (s, args) =>
            {
                StatusLabelSync.Text = "";
                StatusProgressBarSync.Visible = false;
                // On error the link's children are replaced by one error node and a message is
                // shown, and the warning image marks the link.
                if (args.Error != null)
                {
                    iNode.ImageKey = "server_warning";
                    iNode.SelectedImageKey = "server_warning";
                    iNode.Nodes.Clear();
                    iNode.Nodes.Add(ClassGlobal.getNode("Error: " + args.Error.Message, args.Error.Message, "Error", "warning"));
                    MessageBox.Show(args.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // The "server_ok" image is what TreeMenu_Opening tests to offer sandbox,
                    // script and browser on this link.
                    iNode.ImageKey = "server_ok";
                    iNode.SelectedImageKey = "server_ok";

                }

            };
            // Starts the worker after all handlers are attached.
            fWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Gives every table node the "empty" placeholder first, so that expanding it loads the
        /// table in TreeView_BeforeExpand.
        /// </summary>
        private TreeNode TreeView_TableEmpty(TreeNode iNode)
        {
            // Children are handled first, so the placeholder inserted at index 0 is not itself
            // visited.
            foreach (TreeNode lNode in iNode.Nodes)
                TreeView_TableEmpty(lNode);
            // Only nodes tagged with a ClassTable get a placeholder; folders are returned
            // unchanged.
            if (iNode.Tag is ClassTable)
                iNode.Nodes.Insert(0, "empty");
            return iNode;
        }

        /// <summary>
        /// The iForce flag in the two-argument overload is not read.
        /// </summary>
        private void TreeView_FavoriteReload(TreeNode iNode)
        {
            TreeView_FavoriteReload(iNode, false);
        }

        /// <summary>
        /// TreeView_FavoriteReload
        /// </summary>
        /// <param name="iNode"></param>
        private void TreeView_FavoriteReload(TreeNode iNode, bool iForce)
        {
            // Works from any node below a link, because getLinkNode climbs to the link node first.
            TreeNode pNode = ClassGlobal.getLinkNode(iNode);
            ClassLink pLink = ClassGlobal.getLink(pNode);
            // The Favorites folder must exist, made by TreeView_LinkReload; otherwise IndexOfKey
            // returns -1 and indexing with it throws.
            int fNodeIndex = pNode.Nodes.IndexOfKey("Favorites");
            pNode.Nodes[fNodeIndex].Nodes.Clear();
            // The folder is rebuilt from scratch: the "New favorite" entry first, then one node
            // for each favourite in the link's list.
            pNode.Nodes[fNodeIndex].Nodes.Add(ClassGlobal.getNode("New favorite", "Create favorit", "favorite_add", "star_yellow_add"));

            foreach (ClassFav lFav in pLink.Favorites)
            {
                TreeNode lNode = ClassGlobal.getNode(lFav.name, lFav.name, lFav.Tag, "element");
                // The "empty" child gives the node its expand glyph, as in TreeView_LinkReload.
                lNode.Nodes.Add("empty");
                pNode.Nodes[fNodeIndex].Nodes.Add(lNode);
            }
        }

        /// <summary>
        /// The unforced overload is what TreeView_BeforeExpand uses.
        /// </summary>
        private void TreeView_TableReload(TreeNode iNode)
        {
            TreeView_TableReload(iNode, false);
        }

        /// <summary>
        /// TreeView_TableReload
        /// </summary>
        /// <param name="iNode"></param>
        private void TreeView_TableReload(TreeNode iNode, bool iForce)
        {
            // Unlike the link reload, the bar value is not reset before the first report.
            StatusLabelSync.Text = "Sync working...";
            StatusProgressBarSync.Visible = true;

            ClassLink fLink = ClassGlobal.getLink(iNode);
            ClassTable fTable = null;
            // A favourite node holds a ClassFav whose Tag is the table; any other node resolves
            // its table through getTable.
            if (iNode.Tag is ClassFav)
                fTable = (iNode.Tag as ClassFav).Tag as ClassTable;
            else
                fTable = ClassGlobal.getTable(iNode);
            // The name is read on the UI thread and used by the worker for URL substitution.
            string fTableName = fTable.name;

            BackgroundWorker fWorker = new BackgroundWorker();
            fWorker.WorkerReportsProgress = true;
            fWorker.WorkerSupportsCancellation = true;
            fWorker.DoWork += (s, e) =>
            {
                fWorker.ReportProgress(10);
                // LinkLoadTable holds ';'-separated entries, each "item|url|column", and "{name}"
                // in the URL is replaced by the table name. For example, "a|{name}_v|c" on table
                // "task" gives URL "task_v". Blank entries are skipped.
                string[] fItems = Settings.Default.LinkLoadTable.Split(';');
                // Each entry is loaded in its own try, so one that fails, for instance with fewer
                // than three '|' segments, is only written to debug output and the rest still
                // load.
                foreach (var fItem in fItems)
                {
                    if (fItem.Trim() != "")
                    {
                        try
                        {
                            var fSegments = fItem.Split('|');
                            var fItemName = fSegments[0].Trim();
                            var fItemURL = fSegments[1].Trim( ).Replace("{name}", fTableName);
                            var fColName = fSegments[2].Trim();
                            // doLoadItem fetches the entry's data and doNodeItem builds its node,
                            // both on the worker thread.
                            fTable.doLoadItem(iForce, fLink, fItemName, fItemURL, fColName);
                            TreeNode fNewNode = fTable.doNodeItem(fItemName, fColName);
                            // Every node is sent with the value 30, which also moves the bar to
                            // 30.
                            fWorker.ReportProgress(30, fNewNode);
                        }
                        catch (Exception ex)
                        {
                            Debug.Print(ex.Message);
                        }
                    }
                }
            };
            fWorker.ProgressChanged += (s, e) =>
            {
                if (e.UserState is TreeNode)
                {
                    TreeNode pNode = e.UserState as TreeNode;
                    // The loop runs backwards so RemoveAt does not shift nodes still to be
                    // checked. A child whose Tag text matches the new node's Tag is removed, so a
                    // reload replaces a previous node rather than duplicating it; an untagged
                    // child named "Loading..." is removed as well.
                    for (int pIndex = iNode.Nodes.Count - 1; 0 <= pIndex; pIndex--)
                    {
                        if (iNode.Nodes[pIndex].Tag != null && pNode.Tag != null)
                            if (iNode.Nodes[pIndex].Tag.ToString().Trim() == pNode.Tag.ToString().Trim())
                            {
                                iNode.Nodes.RemoveAt(pIndex);
                                // After a removal the same index now refers to the next node down,
                                // so the loading test is skipped for it.
                                continue;
                            }
                        if(iNode.Nodes[pIndex].Tag == null && iNode.Nodes[pIndex].Text == ("Loading..."))
                            iNode.Nodes.RemoveAt(pIndex);
                    }


                    // The new node is added at the end after any old copy has gone.
                    iNode.Nodes.Add(pNode);
                }
                StatusProgressBarSync.Value = e.ProgressPercentage;
            };
            fWorker.RunWorkerCompleted += (s, args) =>
            {
                // The node is expanded when loading ends, whether or not any entry loaded.
                iNode.Expand();
                StatusLabelSync.Text = "";
                StatusProgressBarSync.Value = 100;
                StatusProgressBarSync.Visible = false;
            };
            fWorker.RunWorkerAsync();
        }

        private void TreeView_ScriptReload(TreeNode iNode)
        {
            TreeView_ScriptReload(iNode, false);
        }


        /// <summary>
        /// TreeView_ScriptReload
        /// </summary>
        /// <param name="iNode"></param>
        private void TreeView_ScriptReload(TreeNode iNode, bool iForce)
        {
            StatusLabelSync.Text = "Sync working...";
            StatusProgressBarSync.Visible = true;
            StatusProgressBarSync.Value = 0;

            // The given node is cleared and restarted with its "New script" entry, then refilled
            // from the worker.
            var fNodeScripts = iNode;
            iNode.Nodes.Clear();
            iNode.Nodes.Add(ClassGlobal.getNode("New script", "Start new script", "script_new", "scroll_add"));

            // The link is taken from the selected node, not from iNode, so the node being
            // refreshed must be the selected one.
            ClassLink fLink = ClassGlobal.getLink(TreeView.SelectedNode);

            BackgroundWorker fWorker = new BackgroundWorker();
            fWorker.WorkerReportsProgress = true;
            fWorker.WorkerSupportsCancellation = true;
            fWorker.DoWork += (s, args) =>
            {
                fWorker.ReportProgress(1);
                var fNodes = ClassGlobal.doScripts(fLink.name);

                // Script nodes fill 0 to 90; three scripts give a step of 30 and values 30, 60,
                // 90, and an empty list gives a step of 0 and skips the loop.
                var nStep = fNodes.Length != 0 ? 90 / fNodes.Length : 0;
                var nPercent = 0;
                foreach (var lNode in fNodes)
                {
                    nPercent += nStep;
                    fWorker.ReportProgress(nPercent);
                    // Each script node is sent with its percentage, so adding the node also moves
                    // the bar.
                    fWorker.ReportProgress(nPercent, lNode);
                }
                fWorker.ReportProgress(90);

                var fNodeSnippet = ClassGlobal.doScriptsSnippet();
                // The snippet node arrives last, at 100.
                fWorker.ReportProgress(100, fNodeSnippet);
            };
            fWorker.ProgressChanged += (s, args) =>
            {
                // Any value carrying a TreeNode adds it to the folder; every value, with or
                // without a node, sets the bar.
                if (args.UserState is TreeNode)
                {
                    TreeNode pNode = args.UserState as TreeNode;
                    fNodeScripts.Nodes.Add(pNode);
                }
                StatusProgressBarSync.Value = args.ProgressPercentage;
            };
            fWorker.RunWorkerCompleted += (s, args) =>
            {
                StatusLabelSync.Text = "";
                StatusProgressBarSync.Visible = false;
                // On error the folder's children are replaced by an error node, the warning image
                // is set on the folder and a message is shown.
                if (args.Error != null)
                {
                    iNode.ImageKey = "server_warning";
                    iNode.SelectedImageKey = "server_warning";
                    iNode.Nodes.Clear();
                    iNode.Nodes.Add(ClassGlobal.getNode("Error: " + args.Error.Message, args.Error.Message, "Error", "warning"));
                    MessageBox.Show(args.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            fWorker.RunWorkerAsync();
        }



        /// <summary>
        /// Handles the BeforeExpand event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeViewCancelEventArgs" /> instance containing the event data.</param>
        private void TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Loading starts only when the first child is the "empty" placeholder, so a node that
            // has been loaded once is not loaded again by expanding.
            switch (ClassGlobal.getType(e.Node))
            {
                case "link":
                    // A link root expands into the subtree built by TreeView_LinkReload, which
                    // replaces the placeholder.
                    if (0 < e.Node.Nodes.Count)
                        if (e.Node.Nodes[0].Text == "empty")
                            TreeView_LinkReload(e.Node);
                    break;
                case "table":
                    if (0 < e.Node.Nodes.Count)
                        if (e.Node.Nodes[0].Text == "empty")
                        {
                            // Renamed as for a favourite, so that TreeView_TableReload removes it.
                            e.Node.Nodes[0].Text = "Loading...";
                            TreeView_TableReload(e.Node);
                        }
                    break;

                case "favorit":
                    if (0 < e.Node.Nodes.Count)
                        if (e.Node.Nodes[0].Text == "empty")
                        {
                            // Same renaming as for a table, so the reload's ProgressChanged
                            // removes the placeholder when the first result arrives.
                            e.Node.Nodes[0].Text = "Loading...";
                            TreeView_TableReload(e.Node);
                        }
                    break;
            }
        }


        /// <summary>
        /// Handles the NodeMouseDoubleClick event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TreeNodeMouseClickEventArgs" /> instance containing the event data.</param>
        private void TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double-click acts by node type; most branches reuse action_click, which reads
            // TreeView.SelectedNode rather than e.Node.
            switch (ClassGlobal.getType(e.Node))
            {
                case "favorite_add":

                    // The favourite dialog gets the link of the clicked node; on OK that link's
                    // Favorites folder is rebuilt.
                    using (FormFav lForm = new FormFav(ClassGlobal.getLink(e.Node)))
                        if (lForm.ShowDialog(this) == DialogResult.OK) TreeView_FavoriteReload(e.Node);
                    break;

                case "favorite":
                    break;

                case "chrome_new":
                    // Calls action_click with null e, which it never reads.
                    action_click(TreeMenuChrome, null);
                    break;

                case "script":
                    action_click(TreeMenuScript, null);
                    break;

                case "script_new":
                    action_click(TreeMenuScript, null);
                    break;

                case "link":

                    break;

                case "table":
                    action_click(TreeMenuBrowser, null);
                    break;

                case "item":
                    // An item opens its view window directly from the clicked node.
                    FormView lView = new FormView(ClassGlobal.getItem(e.Node), ClassGlobal.getLink(e.Node));
                    lView.Show();
                    break;

            }
        }


        /// <summary>
        /// Handles the NodeMouseClick event of the TreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TreeNodeMouseClickEventArgs" /> instance containing the event data.</param>
        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selecting on right-click makes the context menu actions act on the clicked node.
            if (e.Button == MouseButtons.Right)
                TreeView.SelectedNode = e.Node;
        }

        /// <summary>
        /// Mono opens the context menu before NodeMouseClick, so the right-clicked node is
        /// selected here first, on the mouse-down.
        /// </summary>
        private void TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null over empty space, where the selection is left unchanged.
            TreeNode lNode = TreeView.GetNodeAt(e.Location);
            if (e.Button == MouseButtons.Right && lNode != null)
                TreeView.SelectedNode = lNode;
        }

        private void doFind_DropDownOpening(object sender, EventArgs e)
        {
            // The check mark follows the saved FindActive flag each time the drop-down opens.
            doFindActive.Checked = Settings.Default.FindActive;
        }

        private void Find_TextChanged(object sender, EventArgs e)
        {
            // With active finding on, each change of the text runs a full search.
            if (Settings.Default.FindActive)
                doFind_ButtonClick(null, null);
        }

        private void FindText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the search box searches; with an empty box it removes every "Found" node
            // instead.
            if( e.KeyChar == '\r')
            {
                if (String.IsNullOrEmpty(FindText.Text))
                {
                    FindText.Focus();
                    // Only the first child of each root is tested, because Find_Click always
                    // inserts the results node at index 0.
                    foreach (TreeNode ServerNode in TreeView.Nodes)
                        if( 0 < ServerNode.Nodes.Count)
                            if (ServerNode.Nodes[0] != null)
                                if (ServerNode.Nodes[0].ImageKey == "data_find")
                                    ServerNode.Nodes.RemoveAt(0);
                }
                else
                    Find_Click(doFind, null);
            }
                
        }


        /// <summary>
        /// The main part of the split button searches with doFind as the sender, whatever sender it
        /// receives.
        /// </summary>
        private void doFind_ButtonClick(object sender, EventArgs e)
        {
            Find_Click(doFind, null);
        }

        /// <summary>
        /// Handles the Click event of the Find control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Find_Click(object sender, EventArgs e)
        {
            // A search with empty text clears all results; otherwise each link root with a loaded
            // cache gets a new results node.
            if (sender == doFind)
            {
                if (String.IsNullOrEmpty(FindText.Text))
                {
                    FindText.Focus();
                    // The same removal as in FindText_KeyPress.
                    foreach (TreeNode ServerNode in TreeView.Nodes)
                        if (0 < ServerNode.Nodes.Count)
                            if (ServerNode.Nodes[0] != null)
                                if (ServerNode.Nodes[0].ImageKey == "data_find")
                                    ServerNode.Nodes.RemoveAt(0);
                }
                else
                    foreach (TreeNode ServerNode in TreeView.Nodes)
                        if (ServerNode.Tag is ClassLink && (ServerNode.Tag as ClassLink).cache != null)
                        {
                            // Single quotes are doubled for DataTable.Select, so "O'Neil" becomes
                            // "O''Neil" inside the quoted pattern.
                            string lSearch = FindText.Text.Replace("'", "''");
                            // By default the name must start with the text: "inc" gives "name like
                            // 'inc%'".
                            string lCriteria = "name like '" + lSearch + "%'";

                            // The text is not empty in this branch, so the first character exists.
                            // "*" gives a contains match, "*inc" becoming "name like '%inc%'", and
                            // "=" an exact match, "=incident" becoming "name like 'incident'".
                            switch (lSearch[0].ToString())
                            {
                                case "*":
                                    lCriteria = "name like '%" + lSearch.Remove(0, 1) + "%'";
                                    break;
                                case "=":
                                    lCriteria = "name like '" + lSearch.Remove(0, 1) + "'";
                                    break;
                            }

                            // Searches the "Tables" table of the link's cached DataSet; links
                            // without a cache were skipped above.
                            var lRows = (ServerNode.Tag as ClassLink).cache.Tables["Tables"].Select(lCriteria);

                            TreeNode lFindNode = new TreeNode();
                            lFindNode.Text = "Found";
                            lFindNode.Tag = "found";
                            lFindNode.ImageKey = "data_find";
                            lFindNode.SelectedImageKey = "data_find";

                            // A hit count is shown in the node text with one child for each row;
                            // no hits give one "Not found" child.
                            if (0 < lRows.Length)
                            {
                                lFindNode.Text = "Found (" + lRows.Length + ")";
                                foreach (DataRow dr in lRows)
                                {
                                    lFindNode.Nodes.Add(ClassGlobal.getNodeTable(dr));
                                }
                            }
                            else
                                lFindNode.Nodes.Add(ClassGlobal.getNodeEmpty("Not found: " + FindText.Text));
                            lFindNode.Expand();

                            // Any earlier results node at index 0 is removed first, so each link
                            // holds at most one.
                            if (0 < ServerNode.Nodes.Count)
                                if (ServerNode.Nodes[0] != null)
                                    if (ServerNode.Nodes[0].ImageKey == "data_find")
                                        ServerNode.Nodes.RemoveAt(0);

                            // Inserted at index 0, where the clearing code looks for it.
                            ServerNode.Nodes.Insert(0, lFindNode);
                        }
            }
            // Clear empties the box and removes every results node.
            if (sender == doFindClear)
            {
                FindText.Clear();
                FindText.Focus();
                foreach (TreeNode ServerNode in TreeView.Nodes)
                    if (0 < ServerNode.Nodes.Count)
                        if (ServerNode.Nodes[0] != null)
                            if (ServerNode.Nodes[0].ImageKey == "data_find")
                                ServerNode.Nodes.RemoveAt(0);

            }
            if (sender == doFindPasteGo)
            {
                // The pasted text is searched through the doFind path; if active finding is on,
                // setting Text also starts a search through Find_TextChanged.
                FindText.Text = Clipboard.GetText();
                Find_Click(doFind, null);
            }
            if (sender == doFindActive)
            {
                // The flag is toggled and saved; doFind_DropDownOpening shows it as a check mark.
                Settings.Default.FindActive = !Settings.Default.FindActive;
                Settings.Default.Save();
            }
        }



    }
}
