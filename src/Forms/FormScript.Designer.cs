namespace callalio.explorer.windows.Forms {
  public partial class FormScript {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScript));
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
      this.doNew = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.doOpen = new System.Windows.Forms.ToolStripMenuItem();
      this.doSave = new System.Windows.Forms.ToolStripMenuItem();
      this.doSaveAs = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.doSync = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.doExit = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuRun = new System.Windows.Forms.ToolStripMenuItem();
      this.doMenuRun = new System.Windows.Forms.ToolStripMenuItem();
      this.doMenuRunAll = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.doMenuStop = new System.Windows.Forms.ToolStripMenuItem();
      this.MenuView = new System.Windows.Forms.ToolStripMenuItem();
      this.doViewExplorer = new System.Windows.Forms.ToolStripMenuItem();
      this.doViewSeleniumDriver = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.ViewTree = new System.Windows.Forms.ToolStripButton();
      this.FindText = new System.Windows.Forms.ToolStripTextBox();
      this.doFind = new System.Windows.Forms.ToolStripSplitButton();
      this.doFindPasteGo = new System.Windows.Forms.ToolStripMenuItem();
      this.doFindClear = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.doFindActive = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.doServer = new System.Windows.Forms.ToolStripSplitButton();
      this.doConnect = new System.Windows.Forms.ToolStripMenuItem();
      this.doDisconnect = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.doRun = new System.Windows.Forms.ToolStripButton();
      this.doStop = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton1 = new System.Windows.Forms.ToolStripDropDownButton();
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.tabControl2 = new System.Windows.Forms.TabControl();
      this.tpFirst = new System.Windows.Forms.TabPage();
      this.tpNew = new System.Windows.Forms.TabPage();
      this.ExploreMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.TreeMenuCopy = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.ExploreMenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
      this.TreeMenuView = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.TreeMenuProp = new System.Windows.Forms.ToolStripMenuItem();
      this.saveFileDialogJS = new System.Windows.Forms.SaveFileDialog();
      this.openFileDialogJS = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialogResult = new System.Windows.Forms.SaveFileDialog();
      this.BWScript = new System.ComponentModel.BackgroundWorker();
      this.Explorer = new callalio.explorer.windows.Classes.ucExplorer();
      this.menuStrip.SuspendLayout();
      this.toolStrip.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.tabControl2.SuspendLayout();
      this.ExploreMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // menuStrip
      // 
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuRun,
            this.MenuView});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Size = new System.Drawing.Size(727, 24);
      this.menuStrip.TabIndex = 4;
      this.menuStrip.Text = "menuStrip";
      // 
      // MenuFile
      // 
      this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doNew,
            this.toolStripSeparator10,
            this.doOpen,
            this.doSave,
            this.doSaveAs,
            this.toolStripSeparator1,
            this.doSync,
            this.toolStripSeparator4,
            this.doExit});
      this.MenuFile.Name = "MenuFile";
      this.MenuFile.Size = new System.Drawing.Size(37, 20);
      this.MenuFile.Text = "File";
      // 
      // doNew
      // 
      this.doNew.Image = global::callalio.explorer.windows.Properties.Resources.document_plain;
      this.doNew.Name = "doNew";
      this.doNew.Size = new System.Drawing.Size(180, 22);
      this.doNew.Text = "New tab";
      this.doNew.Click += new System.EventHandler(this.action_click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      this.toolStripSeparator10.Size = new System.Drawing.Size(177, 6);
      // 
      // doOpen
      // 
      this.doOpen.Image = global::callalio.explorer.windows.Properties.Resources.folder_document;
      this.doOpen.Name = "doOpen";
      this.doOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
      this.doOpen.Size = new System.Drawing.Size(180, 22);
      this.doOpen.Text = "Open";
      this.doOpen.Click += new System.EventHandler(this.action_click);
      // 
      // doSave
      // 
      this.doSave.Name = "doSave";
      this.doSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
      this.doSave.Size = new System.Drawing.Size(180, 22);
      this.doSave.Text = "Save";
      this.doSave.Click += new System.EventHandler(this.action_click);
      // 
      // doSaveAs
      // 
      this.doSaveAs.Image = global::callalio.explorer.windows.Properties.Resources.save_as;
      this.doSaveAs.Name = "doSaveAs";
      this.doSaveAs.Size = new System.Drawing.Size(180, 22);
      this.doSaveAs.Text = "Save As...";
      this.doSaveAs.Click += new System.EventHandler(this.action_click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
      // 
      // doSync
      // 
      this.doSync.Image = global::callalio.explorer.windows.Properties.Resources.replace2;
      this.doSync.Name = "doSync";
      this.doSync.Size = new System.Drawing.Size(180, 22);
      this.doSync.Text = "Sync";
      this.doSync.Click += new System.EventHandler(this.action_click);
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
      this.doExit.Text = "Close";
      this.doExit.Click += new System.EventHandler(this.action_click);
      // 
      // MenuRun
      // 
      this.MenuRun.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doMenuRun,
            this.doMenuRunAll,
            this.toolStripSeparator5,
            this.doMenuStop});
      this.MenuRun.Name = "MenuRun";
      this.MenuRun.Size = new System.Drawing.Size(49, 20);
      this.MenuRun.Text = "Script";
      // 
      // doMenuRun
      // 
      this.doMenuRun.Image = global::callalio.explorer.windows.Properties.Resources.media_play_green;
      this.doMenuRun.Name = "doMenuRun";
      this.doMenuRun.ShortcutKeys = System.Windows.Forms.Keys.F5;
      this.doMenuRun.Size = new System.Drawing.Size(131, 22);
      this.doMenuRun.Text = "Run";
      this.doMenuRun.Click += new System.EventHandler(this.action_click);
      // 
      // doMenuRunAll
      // 
      this.doMenuRunAll.Name = "doMenuRunAll";
      this.doMenuRunAll.ShortcutKeys = System.Windows.Forms.Keys.F9;
      this.doMenuRunAll.Size = new System.Drawing.Size(131, 22);
      this.doMenuRunAll.Text = "Run All";
      this.doMenuRunAll.Click += new System.EventHandler(this.action_click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(128, 6);
      // 
      // doMenuStop
      // 
      this.doMenuStop.Image = global::callalio.explorer.windows.Properties.Resources.media_stop_red;
      this.doMenuStop.Name = "doMenuStop";
      this.doMenuStop.Size = new System.Drawing.Size(131, 22);
      this.doMenuStop.Text = "Stop script";
      this.doMenuStop.Click += new System.EventHandler(this.action_click);
      // 
      // MenuView
      // 
      this.MenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doViewExplorer,
            this.doViewSeleniumDriver});
      this.MenuView.Name = "MenuView";
      this.MenuView.Size = new System.Drawing.Size(44, 20);
      this.MenuView.Text = "View";
      this.MenuView.DropDownOpening += new System.EventHandler(this.action_click);
      // 
      // doViewExplorer
      // 
      this.doViewExplorer.Name = "doViewExplorer";
      this.doViewExplorer.ShortcutKeys = System.Windows.Forms.Keys.F4;
      this.doViewExplorer.Size = new System.Drawing.Size(150, 22);
      this.doViewExplorer.Text = "Explorer";
      this.doViewExplorer.Click += new System.EventHandler(this.action_click);
      // 
      // doViewSeleniumDriver
      // 
      this.doViewSeleniumDriver.Name = "doViewSeleniumDriver";
      this.doViewSeleniumDriver.Size = new System.Drawing.Size(150, 22);
      this.doViewSeleniumDriver.Text = "Selenium cmd";
      this.doViewSeleniumDriver.Click += new System.EventHandler(this.action_click);
      // 
      // toolStrip
      // 
      this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewTree,
            this.FindText,
            this.doFind,
            this.toolStripSeparator2,
            this.doServer,
            this.doRun,
            this.doStop,
            this.toolStripSeparator3,
            this.toolStripButton1});
      this.toolStrip.Location = new System.Drawing.Point(0, 24);
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Size = new System.Drawing.Size(727, 25);
      this.toolStrip.TabIndex = 5;
      this.toolStrip.Text = "toolStrip1";
      // 
      // ViewTree
      // 
      this.ViewTree.Checked = true;
      this.ViewTree.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ViewTree.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.ViewTree.Image = global::callalio.explorer.windows.Properties.Resources.text_tree;
      this.ViewTree.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.ViewTree.Name = "ViewTree";
      this.ViewTree.Size = new System.Drawing.Size(23, 22);
      this.ViewTree.Text = "Explorer";
      this.ViewTree.ToolTipText = "Explorer view/hide";
      this.ViewTree.Click += new System.EventHandler(this.action_click);
      // 
      // FindText
      // 
      this.FindText.Font = new System.Drawing.Font("Segoe UI", 9F);
      this.FindText.Name = "FindText";
      this.FindText.Size = new System.Drawing.Size(150, 25);
      this.FindText.ToolTipText = "Search tree";
      this.FindText.TextChanged += new System.EventHandler(this.TreeSearch_TextChanged);
      // 
      // doFind
      // 
      this.doFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.doFind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doFindPasteGo,
            this.doFindClear,
            this.toolStripSeparator8,
            this.doFindActive});
      this.doFind.Image = global::callalio.explorer.windows.Properties.Resources.find;
      this.doFind.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.doFind.Name = "doFind";
      this.doFind.Size = new System.Drawing.Size(32, 22);
      this.doFind.Text = "Clear";
      this.doFind.ToolTipText = "Clear search";
      // 
      // doFindPasteGo
      // 
      this.doFindPasteGo.Image = global::callalio.explorer.windows.Properties.Resources.clipboard_next;
      this.doFindPasteGo.Name = "doFindPasteGo";
      this.doFindPasteGo.Size = new System.Drawing.Size(180, 22);
      this.doFindPasteGo.Text = "Paste && Go";
      this.doFindPasteGo.Click += new System.EventHandler(this.action_click);
      // 
      // doFindClear
      // 
      this.doFindClear.Image = global::callalio.explorer.windows.Properties.Resources.delete2;
      this.doFindClear.Name = "doFindClear";
      this.doFindClear.Size = new System.Drawing.Size(180, 22);
      this.doFindClear.Text = "Clear";
      this.doFindClear.Click += new System.EventHandler(this.action_click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(177, 6);
      // 
      // doFindActive
      // 
      this.doFindActive.Name = "doFindActive";
      this.doFindActive.Size = new System.Drawing.Size(180, 22);
      this.doFindActive.Text = "Active finding";
      this.doFindActive.Click += new System.EventHandler(this.action_click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // doServer
      // 
      this.doServer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doConnect,
            this.doDisconnect,
            this.toolStripSeparator9});
      this.doServer.Image = global::callalio.explorer.windows.Properties.Resources.earth_connection;
      this.doServer.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.doServer.Name = "doServer";
      this.doServer.Size = new System.Drawing.Size(78, 22);
      this.doServer.Text = "SELECT";
      this.doServer.ToolTipText = "Connect to site";
      this.doServer.ButtonClick += new System.EventHandler(this.action_click);
      // 
      // doConnect
      // 
      this.doConnect.Image = global::callalio.explorer.windows.Properties.Resources.earth_connection;
      this.doConnect.Name = "doConnect";
      this.doConnect.Size = new System.Drawing.Size(180, 22);
      this.doConnect.Text = "Connect";
      this.doConnect.Visible = false;
      this.doConnect.Click += new System.EventHandler(this.action_click);
      // 
      // doDisconnect
      // 
      this.doDisconnect.Image = global::callalio.explorer.windows.Properties.Resources.earth_delete;
      this.doDisconnect.Name = "doDisconnect";
      this.doDisconnect.Size = new System.Drawing.Size(180, 22);
      this.doDisconnect.Text = "Disconect";
      this.doDisconnect.Click += new System.EventHandler(this.action_click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(177, 6);
      // 
      // doRun
      // 
      this.doRun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.doRun.Image = global::callalio.explorer.windows.Properties.Resources.media_play_green;
      this.doRun.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.doRun.Name = "doRun";
      this.doRun.Size = new System.Drawing.Size(23, 22);
      this.doRun.Text = "Run";
      this.doRun.ToolTipText = "Run script";
      this.doRun.Click += new System.EventHandler(this.action_click);
      // 
      // doStop
      // 
      this.doStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.doStop.Enabled = false;
      this.doStop.Image = global::callalio.explorer.windows.Properties.Resources.media_stop_red;
      this.doStop.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.doStop.Name = "doStop";
      this.doStop.Size = new System.Drawing.Size(23, 22);
      this.doStop.Text = "Stop";
      this.doStop.ToolTipText = "Stop script";
      this.doStop.Click += new System.EventHandler(this.action_click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      this.toolStripSeparator3.Visible = false;
      // 
      // toolStripButton1
      // 
      this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton1.Image = global::callalio.explorer.windows.Properties.Resources.preferences;
      this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton1.Name = "toolStripButton1";
      this.toolStripButton1.Size = new System.Drawing.Size(29, 22);
      this.toolStripButton1.Text = "Preferenses";
      this.toolStripButton1.Visible = false;
      // 
      // splitContainer
      // 
      this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer.Location = new System.Drawing.Point(0, 49);
      this.splitContainer.Name = "splitContainer";
      // 
      // splitContainer.Panel1
      // 
      this.splitContainer.Panel1.Controls.Add(this.Explorer);
      this.splitContainer.Panel1.Resize += new System.EventHandler(this.splitContainerCode_Panel1_Resize);
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.Controls.Add(this.tabControl2);
      this.splitContainer.Size = new System.Drawing.Size(727, 495);
      this.splitContainer.SplitterDistance = 242;
      this.splitContainer.TabIndex = 6;
      // 
      // tabControl2
      // 
      this.tabControl2.Controls.Add(this.tpFirst);
      this.tabControl2.Controls.Add(this.tpNew);
      this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl2.Location = new System.Drawing.Point(0, 0);
      this.tabControl2.Name = "tabControl2";
      this.tabControl2.SelectedIndex = 0;
      this.tabControl2.Size = new System.Drawing.Size(481, 495);
      this.tabControl2.TabIndex = 1;
      this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
      // 
      // tpFirst
      // 
      this.tpFirst.Location = new System.Drawing.Point(4, 22);
      this.tpFirst.Name = "tpFirst";
      this.tpFirst.Padding = new System.Windows.Forms.Padding(3);
      this.tpFirst.Size = new System.Drawing.Size(473, 469);
      this.tpFirst.TabIndex = 0;
      this.tpFirst.Text = "Script 1";
      this.tpFirst.UseVisualStyleBackColor = true;
      // 
      // tpNew
      // 
      this.tpNew.Location = new System.Drawing.Point(4, 22);
      this.tpNew.Name = "tpNew";
      this.tpNew.Padding = new System.Windows.Forms.Padding(3);
      this.tpNew.Size = new System.Drawing.Size(473, 469);
      this.tpNew.TabIndex = 1;
      this.tpNew.Text = "New";
      this.tpNew.UseVisualStyleBackColor = true;
      // 
      // ExploreMenu
      // 
      this.ExploreMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TreeMenuCopy,
            this.toolStripSeparator6,
            this.ExploreMenuRefresh,
            this.TreeMenuView,
            this.toolStripSeparator7,
            this.TreeMenuProp});
      this.ExploreMenu.Name = "contextMenuStrip1";
      this.ExploreMenu.Size = new System.Drawing.Size(147, 104);
      // 
      // TreeMenuCopy
      // 
      this.TreeMenuCopy.Name = "TreeMenuCopy";
      this.TreeMenuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
      this.TreeMenuCopy.Size = new System.Drawing.Size(146, 22);
      this.TreeMenuCopy.Text = "Copy";
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(143, 6);
      // 
      // ExploreMenuRefresh
      // 
      this.ExploreMenuRefresh.Name = "ExploreMenuRefresh";
      this.ExploreMenuRefresh.ShortcutKeyDisplayString = "";
      this.ExploreMenuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F3;
      this.ExploreMenuRefresh.Size = new System.Drawing.Size(146, 22);
      this.ExploreMenuRefresh.Text = "Refresh";
      // 
      // TreeMenuView
      // 
      this.TreeMenuView.Name = "TreeMenuView";
      this.TreeMenuView.ShortcutKeys = System.Windows.Forms.Keys.F4;
      this.TreeMenuView.Size = new System.Drawing.Size(146, 22);
      this.TreeMenuView.Text = "View";
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(143, 6);
      // 
      // TreeMenuProp
      // 
      this.TreeMenuProp.Name = "TreeMenuProp";
      this.TreeMenuProp.ShortcutKeys = System.Windows.Forms.Keys.F2;
      this.TreeMenuProp.Size = new System.Drawing.Size(146, 22);
      this.TreeMenuProp.Text = "Properties";
      // 
      // saveFileDialogJS
      // 
      this.saveFileDialogJS.DefaultExt = "js";
      this.saveFileDialogJS.Filter = "js files (*.js)|*.js|txt files (*.txt)|*.txt|All files (*.*)|*.*";
      // 
      // openFileDialogJS
      // 
      this.openFileDialogJS.DefaultExt = "js";
      this.openFileDialogJS.FileName = "Open script";
      this.openFileDialogJS.Filter = "js files (*.js)|*.js|txt files (*.txt)|*.txt|All files (*.*)|*.*";
      this.openFileDialogJS.Title = "Open script...";
      // 
      // saveFileDialogResult
      // 
      this.saveFileDialogResult.DefaultExt = "txt";
      this.saveFileDialogResult.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
      // 
      // BWScript
      // 
      this.BWScript.WorkerReportsProgress = true;
      this.BWScript.WorkerSupportsCancellation = true;
      this.BWScript.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BWScript_DoWork);
      this.BWScript.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BWScript_ProgressChanged);
      this.BWScript.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BWScript_RunWorkerCompleted);
      // 
      // Explorer
      // 
      this.Explorer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Explorer.Location = new System.Drawing.Point(0, 0);
      this.Explorer.Name = "Explorer";
      this.Explorer.Size = new System.Drawing.Size(242, 495);
      this.Explorer.TabIndex = 5;
      // 
      // FormScript
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(727, 544);
      this.Controls.Add(this.splitContainer);
      this.Controls.Add(this.toolStrip);
      this.Controls.Add(this.menuStrip);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "FormScript";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Script";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormScript_FormClosing);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormScript_KeyDown);
      this.splitContainer.Panel1.VisibleChanged += new System.EventHandler(this.splitContainerCode_Panel1_Resize);
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
      this.splitContainer.ResumeLayout(false);
      this.tabControl2.ResumeLayout(false);
      this.ExploreMenu.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.MenuStrip menuStrip;
    private System.Windows.Forms.ToolStripMenuItem MenuFile;
    private System.Windows.Forms.ToolStripMenuItem doOpen;
    private System.Windows.Forms.ToolStripMenuItem doSave;
    private System.Windows.Forms.ToolStripMenuItem doSaveAs;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem doSync;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem doExit;
    private System.Windows.Forms.ToolStripMenuItem MenuRun;
    private System.Windows.Forms.ToolStripMenuItem doMenuRun;
    private System.Windows.Forms.ToolStripMenuItem doMenuRunAll;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripMenuItem doMenuStop;
    private System.Windows.Forms.ToolStripMenuItem MenuView;
    private System.Windows.Forms.ToolStripMenuItem doViewExplorer;
    private System.Windows.Forms.ToolStripMenuItem doViewSeleniumDriver;
    private System.Windows.Forms.ToolStrip toolStrip;
    private System.Windows.Forms.ToolStripButton ViewTree;
    private System.Windows.Forms.ToolStripTextBox FindText;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton doRun;
    private System.Windows.Forms.ToolStripButton doStop;
    private System.Windows.Forms.SplitContainer splitContainer;
    private System.Windows.Forms.TabControl tabControl2;
    private System.Windows.Forms.TabPage tpFirst;
    private System.Windows.Forms.TabPage tpNew;
    private System.Windows.Forms.SaveFileDialog saveFileDialogJS;
    private System.Windows.Forms.OpenFileDialog openFileDialogJS;
    private System.Windows.Forms.SaveFileDialog saveFileDialogResult;
    private System.ComponentModel.BackgroundWorker BWScript;
    private System.Windows.Forms.ContextMenuStrip ExploreMenu;
    private System.Windows.Forms.ToolStripMenuItem TreeMenuCopy;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripMenuItem ExploreMenuRefresh;
    private System.Windows.Forms.ToolStripMenuItem TreeMenuView;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripMenuItem TreeMenuProp;
    private System.Windows.Forms.ToolStripSplitButton doServer;
    private System.Windows.Forms.ToolStripMenuItem doConnect;
    private System.Windows.Forms.ToolStripMenuItem doDisconnect;
    private System.Windows.Forms.ToolStripSplitButton doFind;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private callalio.explorer.windows.Classes.ucExplorer Explorer;
    private System.Windows.Forms.ToolStripDropDownButton toolStripButton1;
    private System.Windows.Forms.ToolStripMenuItem doFindPasteGo;
    private System.Windows.Forms.ToolStripMenuItem doFindClear;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem doFindActive;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripMenuItem doNew;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
  }
}
