using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
using callalio.explorer.windows.Properties;

namespace callalio.explorer.windows
{
    partial class FormExplorer
    {


        /// <summary>
        /// Renderar alla resurser som används.
        /// </summary>
        /// <param name="disposing">sant om hanterade resurser ska avbildas, annars falskt.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod genererad av Windows Form Designer

        /// <summary>
        /// Metoden används när objektet skapas. Innehållet är flyttad till designervyn och stängt med regions för
        /// kodredigering. Gör aldrig ändringar i kodredigeraren utan endast i designervyn
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormExplorer));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.doLinkAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.doScript = new System.Windows.Forms.ToolStripMenuItem();
            this.doBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.doCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.doView360 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.doSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.doExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.doViewMenuLock = new System.Windows.Forms.ToolStripMenuItem();
            this.doViewTreeTables = new System.Windows.Forms.ToolStripMenuItem();
            this.doViewStatusbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.doViewMinOnClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHelpWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabelSync = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusProgressBarSync = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.FindText = new System.Windows.Forms.ToolStripTextBox();
            this.doFind = new System.Windows.Forms.ToolStripSplitButton();
            this.doFindPasteGo = new System.Windows.Forms.ToolStripMenuItem();
            this.doFindClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.doFindActive = new System.Windows.Forms.ToolStripMenuItem();
            this.doProperties = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuTreeTables = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuStatusbar = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.doMenuMinOnClose = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeView = new System.Windows.Forms.TreeView();
            this.TreeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TreeMenuLinkAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuFav = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuFavDel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TreeMenuProp = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuScript = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuChrome = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenu360 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.TreeMenuChromeShow = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuChromeHide = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.il16 = new System.Windows.Forms.ImageList(this.components);
            this.sysTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.doBrowers = new System.Windows.Forms.ToolStripMenuItem();
            this.doScriptTray = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.doQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.sysTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.TreeMenu.SuspendLayout();
            this.sysTrayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuView,
            this.MenuHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.ShowItemToolTips = true;
            this.menuStrip.Size = new System.Drawing.Size(333, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "Main menu";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doLinkAdd,
            this.toolStripSeparator1,
            this.doScript,
            this.doBrowser,
            this.doCompare,
            this.doView360,
            this.toolStripSeparator8,
            this.doSettings,
            this.toolStripSeparator4,
            this.doExit});
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(37, 20);
            this.MenuFile.Text = "File";
            // 
            // doLinkAdd
            // 
            this.doLinkAdd.Image = global::callalio.explorer.windows.Properties.Resources.server_add;
            this.doLinkAdd.Name = "doLinkAdd";
            this.doLinkAdd.Size = new System.Drawing.Size(180, 22);
            this.doLinkAdd.Text = "Add link";
            this.doLinkAdd.ToolTipText = "Add link to tree view";
            this.doLinkAdd.Click += new System.EventHandler(this.action_click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // doScript
            // 
            this.doScript.Image = global::callalio.explorer.windows.Properties.Resources.scroll;
            this.doScript.Name = "doScript";
            this.doScript.Size = new System.Drawing.Size(180, 22);
            this.doScript.Text = "Script";
            this.doScript.Click += new System.EventHandler(this.action_click);
            // 
            // doBrowser
            // 
            this.doBrowser.Image = global::callalio.explorer.windows.Properties.Resources.table1;
            this.doBrowser.Name = "doBrowser";
            this.doBrowser.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.B)));
            this.doBrowser.Size = new System.Drawing.Size(180, 22);
            this.doBrowser.Text = "Browser";
            this.doBrowser.Click += new System.EventHandler(this.action_click);
            // 
            // doCompare
            // 
            this.doCompare.Enabled = false;
            this.doCompare.Image = global::callalio.explorer.windows.Properties.Resources.row1;
            this.doCompare.Name = "doCompare";
            this.doCompare.Size = new System.Drawing.Size(180, 22);
            this.doCompare.Text = "Compare";
            // 
            // doView360
            // 
            this.doView360.Name = "doView360";
            this.doView360.Size = new System.Drawing.Size(180, 22);
            this.doView360.Text = "View 360";
            this.doView360.Visible = false;
            this.doView360.Click += new System.EventHandler(this.action_click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
            // 
            // doSettings
            // 
            this.doSettings.Image = global::callalio.explorer.windows.Properties.Resources.gear1;
            this.doSettings.Name = "doSettings";
            this.doSettings.Size = new System.Drawing.Size(180, 22);
            this.doSettings.Text = "Settings";
            this.doSettings.Click += new System.EventHandler(this.action_click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            // 
            // doExit
            // 
            this.doExit.Name = "doExit";
            this.doExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.doExit.Size = new System.Drawing.Size(180, 22);
            this.doExit.Text = "Exit";
            this.doExit.Click += new System.EventHandler(this.action_click);
            // 
            // MenuView
            // 
            this.MenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doViewMenuLock,
            this.doViewTreeTables,
            this.doViewStatusbar,
            this.toolStripSeparator6,
            this.doViewMinOnClose});
            this.MenuView.Name = "MenuView";
            this.MenuView.Size = new System.Drawing.Size(61, 20);
            this.MenuView.Text = "Options";
            this.MenuView.Visible = false;
            this.MenuView.DropDownOpening += new System.EventHandler(this.action_click);
            // 
            // doViewMenuLock
            // 
            this.doViewMenuLock.Name = "doViewMenuLock";
            this.doViewMenuLock.Size = new System.Drawing.Size(180, 22);
            this.doViewMenuLock.Text = "Lock menu";
            this.doViewMenuLock.Click += new System.EventHandler(this.action_click);
            // 
            // doViewTreeTables
            // 
            this.doViewTreeTables.Name = "doViewTreeTables";
            this.doViewTreeTables.Size = new System.Drawing.Size(180, 22);
            this.doViewTreeTables.Text = "View As Tree";
            this.doViewTreeTables.Click += new System.EventHandler(this.action_click);
            // 
            // doViewStatusbar
            // 
            this.doViewStatusbar.Name = "doViewStatusbar";
            this.doViewStatusbar.Size = new System.Drawing.Size(180, 22);
            this.doViewStatusbar.Text = "Show Status";
            this.doViewStatusbar.Click += new System.EventHandler(this.action_click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(177, 6);
            // 
            // doViewMinOnClose
            // 
            this.doViewMinOnClose.Name = "doViewMinOnClose";
            this.doViewMinOnClose.Size = new System.Drawing.Size(180, 22);
            this.doViewMinOnClose.Text = "On Close Minimize ";
            this.doViewMinOnClose.Click += new System.EventHandler(this.action_click);
            // 
            // MenuHelp
            // 
            this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuHelpWebSite});
            this.MenuHelp.Name = "MenuHelp";
            this.MenuHelp.Size = new System.Drawing.Size(44, 20);
            this.MenuHelp.Text = "Help";
            // 
            // MenuHelpWebSite
            // 
            this.MenuHelpWebSite.Image = global::callalio.explorer.windows.Properties.Resources.help_earth;
            this.MenuHelpWebSite.Name = "MenuHelpWebSite";
            this.MenuHelpWebSite.Size = new System.Drawing.Size(186, 22);
            this.MenuHelpWebSite.Text = "Visit tool-site.example";
            this.MenuHelpWebSite.Click += new System.EventHandler(this.action_click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.StatusLabelSync,
            this.StatusProgressBarSync});
            this.statusStrip.Location = new System.Drawing.Point(0, 571);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(333, 22);
            this.statusStrip.TabIndex = 5;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(308, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.ToolTipText = "...";
            // 
            // StatusLabelSync
            // 
            this.StatusLabelSync.Name = "StatusLabelSync";
            this.StatusLabelSync.Size = new System.Drawing.Size(10, 17);
            this.StatusLabelSync.Text = " ";
            // 
            // StatusProgressBarSync
            // 
            this.StatusProgressBarSync.Name = "StatusProgressBarSync";
            this.StatusProgressBarSync.Size = new System.Drawing.Size(100, 16);
            this.StatusProgressBarSync.Visible = false;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FindText,
            this.doFind,
            this.doProperties});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(333, 25);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "toolStrip1";
            this.toolStrip.Resize += new System.EventHandler(this.toolStrip_Resize);
            // 
            // FindText
            // 
            this.FindText.AutoCompleteCustomSource.AddRange(new string[] {
            "gs.info(\"Hello world\");",
            "U123456"});
            this.FindText.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.FindText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.FindText.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.FindText.Name = "FindText";
            this.FindText.Size = new System.Drawing.Size(250, 25);
            this.FindText.ToolTipText = "Search tree";
            this.FindText.TextChanged += new System.EventHandler(this.Find_TextChanged);
            this.FindText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FindText_KeyPress);
            // 
            // doFind
            // 
            this.doFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.doFind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doFindPasteGo,
            this.doFindClear,
            this.toolStripSeparator3,
            this.doFindActive});
            this.doFind.Image = global::callalio.explorer.windows.Properties.Resources.find;
            this.doFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doFind.Name = "doFind";
            this.doFind.Size = new System.Drawing.Size(32, 22);
            this.doFind.Text = "Find";
            this.doFind.ToolTipText = "Find text...";
            this.doFind.ButtonClick += new System.EventHandler(this.doFind_ButtonClick);
            this.doFind.DropDownOpening += new System.EventHandler(this.doFind_DropDownOpening);
            this.doFind.Click += new System.EventHandler(this.doFind_Click);
            // 
            // doFindPasteGo
            // 
            this.doFindPasteGo.Image = global::callalio.explorer.windows.Properties.Resources.clipboard_next;
            this.doFindPasteGo.Name = "doFindPasteGo";
            this.doFindPasteGo.Size = new System.Drawing.Size(148, 22);
            this.doFindPasteGo.Text = "Paste && Find";
            this.doFindPasteGo.Click += new System.EventHandler(this.Find_Click);
            // 
            // doFindClear
            // 
            this.doFindClear.Image = global::callalio.explorer.windows.Properties.Resources.delete2;
            this.doFindClear.Name = "doFindClear";
            this.doFindClear.Size = new System.Drawing.Size(148, 22);
            this.doFindClear.Text = "Clear";
            this.doFindClear.Click += new System.EventHandler(this.Find_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // doFindActive
            // 
            this.doFindActive.Name = "doFindActive";
            this.doFindActive.Size = new System.Drawing.Size(148, 22);
            this.doFindActive.Text = "Active finding";
            this.doFindActive.Click += new System.EventHandler(this.Find_Click);
            // 
            // doProperties
            // 
            this.doProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.doProperties.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.doMenuTreeTables,
            this.doMenuStatusbar,
            this.toolStripSeparator5,
            this.doMenuMinOnClose,
            this.doMenuSettings});
            this.doProperties.Image = global::callalio.explorer.windows.Properties.Resources.preferences;
            this.doProperties.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doProperties.Name = "doProperties";
            this.doProperties.Size = new System.Drawing.Size(29, 22);
            this.doProperties.Text = "View & Properties";
            this.doProperties.DropDownOpening += new System.EventHandler(this.action_click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripMenuItem1.Enabled = false;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(146, 22);
            this.toolStripMenuItem1.Text = "Show";
            // 
            // doMenuTreeTables
            // 
            this.doMenuTreeTables.Name = "doMenuTreeTables";
            this.doMenuTreeTables.Size = new System.Drawing.Size(146, 22);
            this.doMenuTreeTables.Text = "Tree view";
            this.doMenuTreeTables.Click += new System.EventHandler(this.action_click);
            // 
            // doMenuStatusbar
            // 
            this.doMenuStatusbar.Name = "doMenuStatusbar";
            this.doMenuStatusbar.Size = new System.Drawing.Size(146, 22);
            this.doMenuStatusbar.Text = "Status bar";
            this.doMenuStatusbar.Click += new System.EventHandler(this.action_click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(143, 6);
            // 
            // doMenuMinOnClose
            // 
            this.doMenuMinOnClose.Name = "doMenuMinOnClose";
            this.doMenuMinOnClose.Size = new System.Drawing.Size(146, 22);
            this.doMenuMinOnClose.Text = "Hide on close";
            this.doMenuMinOnClose.Click += new System.EventHandler(this.action_click);
            // 
            // doMenuSettings
            // 
            this.doMenuSettings.Image = global::callalio.explorer.windows.Properties.Resources.gear1;
            this.doMenuSettings.Name = "doMenuSettings";
            this.doMenuSettings.Size = new System.Drawing.Size(146, 22);
            this.doMenuSettings.Text = "Settings";
            this.doMenuSettings.Click += new System.EventHandler(this.action_click);
            // 
            // TreeView
            // 
            this.TreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TreeView.ContextMenuStrip = this.TreeMenu;
            this.TreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeView.HideSelection = false;
            this.TreeView.ImageIndex = 0;
            this.TreeView.ImageList = this.il16;
            this.TreeView.Location = new System.Drawing.Point(0, 49);
            this.TreeView.Name = "TreeView";
            this.TreeView.SelectedImageIndex = 0;
            this.TreeView.ShowNodeToolTips = true;
            this.TreeView.Size = new System.Drawing.Size(333, 522);
            this.TreeView.TabIndex = 0;
            this.TreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeExpand);
            this.TreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView_NodeMouseClick);
            this.TreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView_NodeMouseDoubleClick);
            this.TreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeView_MouseDown);
            // 
            // TreeMenu
            // 
            this.TreeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TreeMenuLinkAdd,
            this.TreeMenuCopy,
            this.TreeMenuFav,
            this.TreeMenuFavDel,
            this.toolStripSeparator2,
            this.TreeMenuProp,
            this.TreeMenuBrowser,
            this.TreeMenuScript,
            this.TreeMenuChrome,
            this.TreeMenuView,
            this.TreeMenu360,
            this.toolStripSeparator7,
            this.TreeMenuChromeShow,
            this.TreeMenuChromeHide,
            this.TreeMenuRefresh});
            this.TreeMenu.Name = "contextMenuStrip1";
            this.TreeMenu.Size = new System.Drawing.Size(155, 302);
            this.TreeMenu.Opening += new System.ComponentModel.CancelEventHandler(this.TreeMenu_Opening);
            // 
            // TreeMenuLinkAdd
            // 
            this.TreeMenuLinkAdd.Image = global::callalio.explorer.windows.Properties.Resources.server_add;
            this.TreeMenuLinkAdd.Name = "TreeMenuLinkAdd";
            this.TreeMenuLinkAdd.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuLinkAdd.Text = "Add link...";
            this.TreeMenuLinkAdd.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenuCopy
            // 
            this.TreeMenuCopy.Image = global::callalio.explorer.windows.Properties.Resources.copy;
            this.TreeMenuCopy.Name = "TreeMenuCopy";
            this.TreeMenuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.TreeMenuCopy.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuCopy.Text = "Copy";
            this.TreeMenuCopy.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenuFav
            // 
            this.TreeMenuFav.Image = global::callalio.explorer.windows.Properties.Resources.star_grey;
            this.TreeMenuFav.Name = "TreeMenuFav";
            this.TreeMenuFav.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuFav.Text = "Favorit";
            this.TreeMenuFav.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenuFavDel
            // 
            this.TreeMenuFavDel.Image = global::callalio.explorer.windows.Properties.Resources.star_yellow_delete;
            this.TreeMenuFavDel.Name = "TreeMenuFavDel";
            this.TreeMenuFavDel.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuFavDel.Text = "Remove favorit";
            this.TreeMenuFavDel.Click += new System.EventHandler(this.action_click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(151, 6);
            // 
            // TreeMenuProp
            // 
            this.TreeMenuProp.Image = global::callalio.explorer.windows.Properties.Resources.preferences;
            this.TreeMenuProp.Name = "TreeMenuProp";
            this.TreeMenuProp.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.TreeMenuProp.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuProp.Text = "Properties";
            this.TreeMenuProp.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenuBrowser
            // 
            this.TreeMenuBrowser.Image = global::callalio.explorer.windows.Properties.Resources.table1;
            this.TreeMenuBrowser.Name = "TreeMenuBrowser";
            this.TreeMenuBrowser.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.TreeMenuBrowser.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuBrowser.Text = "Browser";
            this.TreeMenuBrowser.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenuScript
            // 
            this.TreeMenuScript.Image = global::callalio.explorer.windows.Properties.Resources.scroll;
            this.TreeMenuScript.Name = "TreeMenuScript";
            this.TreeMenuScript.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuScript.Text = "Script";
            this.TreeMenuScript.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenuChrome
            // 
            this.TreeMenuChrome.Image = global::callalio.explorer.windows.Properties.Resources.Chrome;
            this.TreeMenuChrome.Name = "TreeMenuChrome";
            this.TreeMenuChrome.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuChrome.Text = "Chrome";
            this.TreeMenuChrome.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenuView
            // 
            this.TreeMenuView.Image = global::callalio.explorer.windows.Properties.Resources.earth2;
            this.TreeMenuView.Name = "TreeMenuView";
            this.TreeMenuView.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuView.Text = "View";
            this.TreeMenuView.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenu360
            // 
            this.TreeMenu360.Name = "TreeMenu360";
            this.TreeMenu360.Size = new System.Drawing.Size(180, 22);
            this.TreeMenu360.Text = "View 360";
            this.TreeMenu360.Visible = false;
            this.TreeMenu360.Click += new System.EventHandler(this.action_click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(151, 6);
            // 
            // TreeMenuChromeShow
            // 
            this.TreeMenuChromeShow.Name = "TreeMenuChromeShow";
            this.TreeMenuChromeShow.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuChromeShow.Text = "Show chrome";
            this.TreeMenuChromeShow.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenuChromeHide
            // 
            this.TreeMenuChromeHide.Name = "TreeMenuChromeHide";
            this.TreeMenuChromeHide.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuChromeHide.Text = "Hide chrome";
            this.TreeMenuChromeHide.Click += new System.EventHandler(this.action_click);
            // 
            // TreeMenuRefresh
            // 
            this.TreeMenuRefresh.Image = global::callalio.explorer.windows.Properties.Resources.refresh;
            this.TreeMenuRefresh.Name = "TreeMenuRefresh";
            this.TreeMenuRefresh.ShortcutKeyDisplayString = "";
            this.TreeMenuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.TreeMenuRefresh.Size = new System.Drawing.Size(154, 22);
            this.TreeMenuRefresh.Text = "Refresh";
            this.TreeMenuRefresh.Click += new System.EventHandler(this.action_click);
            // 
            // il16
            // 
            this.il16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il16.ImageStream")));
            this.il16.TransparentColor = System.Drawing.Color.Transparent;
            this.il16.Images.SetKeyName(0, "earth_connection.png");
            this.il16.Images.SetKeyName(1, "earth_time.png");
            this.il16.Images.SetKeyName(2, "refresh");
            this.il16.Images.SetKeyName(3, "server");
            this.il16.Images.SetKeyName(4, "server_connection");
            this.il16.Images.SetKeyName(5, "server_time");
            this.il16.Images.SetKeyName(6, "server_ok");
            this.il16.Images.SetKeyName(7, "tables");
            this.il16.Images.SetKeyName(8, "data_table");
            this.il16.Images.SetKeyName(9, "scroll_add");
            this.il16.Images.SetKeyName(10, "data_scroll");
            this.il16.Images.SetKeyName(11, "elements1");
            this.il16.Images.SetKeyName(12, "elements2");
            this.il16.Images.SetKeyName(13, "icon-loading-small");
            this.il16.Images.SetKeyName(14, "server_warning");
            this.il16.Images.SetKeyName(15, "warning");
            this.il16.Images.SetKeyName(16, "chrome");
            this.il16.Images.SetKeyName(17, "data_certificate");
            this.il16.Images.SetKeyName(18, "element_copy");
            this.il16.Images.SetKeyName(19, "element");
            this.il16.Images.SetKeyName(20, "star_yellow");
            this.il16.Images.SetKeyName(21, "star_yellow_add");
            this.il16.Images.SetKeyName(22, "objects");
            this.il16.Images.SetKeyName(23, "favorites");
            this.il16.Images.SetKeyName(24, "sys_db_object");
            this.il16.Images.SetKeyName(25, "Fields");
            this.il16.Images.SetKeyName(26, "UI Action");
            this.il16.Images.SetKeyName(27, "Business Rule");
            this.il16.Images.SetKeyName(28, "table");
            this.il16.Images.SetKeyName(29, "script");
            this.il16.Images.SetKeyName(30, "snippets");
            this.il16.Images.SetKeyName(31, "data_find");
            // 
            // sysTrayMenu
            // 
            this.sysTrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doBrowers,
            this.doScriptTray,
            this.toolStripSeparator9,
            this.doQuit});
            this.sysTrayMenu.Name = "contextMenuStrip5";
            this.sysTrayMenu.Size = new System.Drawing.Size(117, 76);
            // 
            // doBrowers
            // 
            this.doBrowers.Name = "doBrowers";
            this.doBrowers.Size = new System.Drawing.Size(116, 22);
            this.doBrowers.Text = "Browers";
            this.doBrowers.Click += new System.EventHandler(this.action_click);
            // 
            // doScriptTray
            // 
            this.doScriptTray.Name = "doScriptTray";
            this.doScriptTray.Size = new System.Drawing.Size(116, 22);
            this.doScriptTray.Text = "Script";
            this.doScriptTray.Click += new System.EventHandler(this.action_click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(113, 6);
            // 
            // doQuit
            // 
            this.doQuit.Name = "doQuit";
            this.doQuit.Size = new System.Drawing.Size(116, 22);
            this.doQuit.Text = "Quit";
            this.doQuit.ToolTipText = "Quit application";
            this.doQuit.Click += new System.EventHandler(this.action_click);
            // 
            // sysTrayIcon
            // 
            this.sysTrayIcon.ContextMenuStrip = this.sysTrayMenu;
            this.sysTrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("sysTrayIcon.Icon")));
            this.sysTrayIcon.Text = "Right click for menu...";
            this.sysTrayIcon.Visible = true;
            this.sysTrayIcon.DoubleClick += new System.EventHandler(this.sysTrayIcon_DoubleClick);
            // 
            // FormExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 593);
            this.Controls.Add(this.TreeView);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormExplorer";
            this.Text = "Explorer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExplorer_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormExplorer_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.TreeMenu.ResumeLayout(false);
            this.sysTrayMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuFile;
        private System.Windows.Forms.ToolStripMenuItem doBrowser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem doExit;
        private System.Windows.Forms.ToolStripMenuItem MenuView;
        private System.Windows.Forms.ToolStripMenuItem doViewTreeTables;
        private System.Windows.Forms.ToolStripMenuItem doViewMinOnClose;
        private System.Windows.Forms.ToolStripMenuItem doViewStatusbar;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelSync;
        private System.Windows.Forms.ToolStripProgressBar StatusProgressBarSync;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripTextBox FindText;
        private System.Windows.Forms.TreeView TreeView;
        private System.Windows.Forms.ToolStripMenuItem doLinkAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList il16;
        private System.Windows.Forms.ContextMenuStrip TreeMenu;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuCopy;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuProp;
        private System.Windows.Forms.ToolStripSplitButton doFind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip sysTrayMenu;
        private System.Windows.Forms.ToolStripMenuItem doBrowers;
        private System.Windows.Forms.ToolStripMenuItem doScriptTray;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem doQuit;
        private System.Windows.Forms.NotifyIcon sysTrayIcon;
        private System.Windows.Forms.ToolStripDropDownButton doProperties;
        private System.Windows.Forms.ToolStripMenuItem doFindClear;
        private System.Windows.Forms.ToolStripMenuItem doMenuSettings;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuLinkAdd;
        private System.Windows.Forms.ToolStripMenuItem doSettings;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuBrowser;
        private System.Windows.Forms.ToolStripMenuItem doMenuTreeTables;
        private System.Windows.Forms.ToolStripMenuItem doMenuMinOnClose;
        private System.Windows.Forms.ToolStripMenuItem doMenuStatusbar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem doFindPasteGo;
        private System.Windows.Forms.ToolStripMenuItem doScript;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuScript;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuChrome;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuChromeShow;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuChromeHide;

        private System.Windows.Forms.ToolStripMenuItem TreeMenuFav;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem doViewMenuLock;
        private System.Windows.Forms.ToolStripMenuItem doFindActive;
        private System.Windows.Forms.ToolStripMenuItem TreeMenuFavDel;
        private System.Windows.Forms.ToolStripMenuItem doCompare;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

        private System.Windows.Forms.ToolStripMenuItem doView360;
        private System.Windows.Forms.ToolStripMenuItem TreeMenu360;
        private System.Windows.Forms.ToolStripMenuItem MenuHelp;
        private System.Windows.Forms.ToolStripMenuItem MenuHelpWebSite;
    }
}
