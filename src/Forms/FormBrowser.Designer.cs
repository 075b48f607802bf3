namespace callalio.explorer.windows.Forms
{
    partial class FormBrowser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList il16;
        private System.ComponentModel.BackgroundWorker DataBW;
        private System.Windows.Forms.ContextMenuStrip GridMenu;
        private System.Windows.Forms.ToolStripMenuItem doCopyGridSel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripTextBox FindText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel doTable;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton doGridPrev;
        private System.Windows.Forms.ToolStripButton doGridNext;
        private System.Windows.Forms.ToolStripLabel GridPos;
        private System.Windows.Forms.ToolStripLabel SessionData;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridView GridData;
        private System.Windows.Forms.ToolStripButton doTreeView;
        private System.Windows.Forms.ToolStripSplitButton doServer;
        private System.Windows.Forms.ToolStripMenuItem doConnect;
        private System.Windows.Forms.ToolStripMenuItem doDisconnect;
        private System.Windows.Forms.ToolStripButton doRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSplitButton doFind;
        private System.Windows.Forms.ToolStripDropDownButton doConfigMenu;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem doExportAs;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem doGridIPPCustom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem doClose;
        private System.Windows.Forms.ToolStripMenuItem MenuPages;
        private System.Windows.Forms.ToolStripMenuItem MenuView;
        private System.Windows.Forms.ToolStripMenuItem doViewExplorer;
        private System.Windows.Forms.ToolStripMenuItem doFindPasteGo;
        private System.Windows.Forms.ToolStripMenuItem doFindClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem doFindActive;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem doGridExpotAs;
        private System.Windows.Forms.SaveFileDialog exportFileDialog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem doViewColumns;
        private System.Windows.Forms.ToolStripMenuItem doViewWarnings;
        private Classes.ucExplorer Explorer;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripButton doFilterManage;
        private System.Windows.Forms.Timer DataTimer;
        private System.Windows.Forms.ToolStripMenuItem doCopyGridColumnId;
        private System.Windows.Forms.ToolStripMenuItem doCopyGridColumnName;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem doMenuIPP1;
        private System.Windows.Forms.ToolStripMenuItem doMenuIPP10;
        private System.Windows.Forms.ToolStripMenuItem doMenuIPP50;
        private System.Windows.Forms.ToolStripMenuItem doMenuIPP100;
        private System.Windows.Forms.ToolStripMenuItem doMenuIPP1000;
        private System.Windows.Forms.ToolStripMenuItem doMenuIPPCustom;
        private System.Windows.Forms.ToolStripMenuItem doMenuColumns;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBrowser));
            this.il16 = new System.Windows.Forms.ImageList(this.components);
            this.DataBW = new System.ComponentModel.BackgroundWorker();
            this.GridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.doCopyGridSel = new System.Windows.Forms.ToolStripMenuItem();
            this.doCopyGridColumnId = new System.Windows.Forms.ToolStripMenuItem();
            this.doCopyGridColumnName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.doGridExpotAs = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.doTreeView = new System.Windows.Forms.ToolStripButton();
            this.FindText = new System.Windows.Forms.ToolStripTextBox();
            this.doFind = new System.Windows.Forms.ToolStripSplitButton();
            this.doFindPasteGo = new System.Windows.Forms.ToolStripMenuItem();
            this.doFindClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.doFindActive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.doServer = new System.Windows.Forms.ToolStripSplitButton();
            this.doConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.doDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.doTable = new System.Windows.Forms.ToolStripLabel();
            this.doFilterManage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.doRefresh = new System.Windows.Forms.ToolStripButton();
            this.doGridPrev = new System.Windows.Forms.ToolStripButton();
            this.doGridNext = new System.Windows.Forms.ToolStripButton();
            this.GridPos = new System.Windows.Forms.ToolStripLabel();
            this.SessionData = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.doConfigMenu = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.doViewColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.doGridIPPCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.Explorer = new callalio.explorer.windows.Classes.ucExplorer();
            this.GridData = new System.Windows.Forms.DataGridView();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.doExportAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.doClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPages = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuColumns = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuIPP1 = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuIPP10 = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuIPP50 = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuIPP100 = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuIPP1000 = new System.Windows.Forms.ToolStripMenuItem();
            this.doMenuIPPCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuView = new System.Windows.Forms.ToolStripMenuItem();
            this.doViewExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.doViewWarnings = new System.Windows.Forms.ToolStripMenuItem();
            this.exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.DataTimer = new System.Windows.Forms.Timer(this.components);
            this.GridMenu.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridData)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // il16
            // 
            this.il16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il16.ImageStream")));
            this.il16.TransparentColor = System.Drawing.Color.Transparent;
            this.il16.Images.SetKeyName(0, "earth_connection.png");
            this.il16.Images.SetKeyName(1, "earth_time.png");
            this.il16.Images.SetKeyName(2, "refresh.png");
            // 
            // DataBW
            // 
            this.DataBW.WorkerReportsProgress = true;
            this.DataBW.WorkerSupportsCancellation = true;
            this.DataBW.DoWork += new System.ComponentModel.DoWorkEventHandler(this.DataBW_DoWork);
            this.DataBW.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.DataBW_ProgressChanged);
            this.DataBW.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.DataBW_RunWorkerCompleted);
            // 
            // GridMenu
            // 
            this.GridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doCopyGridSel,
            this.doCopyGridColumnId,
            this.doCopyGridColumnName,
            this.toolStripSeparator7,
            this.doGridExpotAs});
            this.GridMenu.Name = "GridMenu";
            this.GridMenu.Size = new System.Drawing.Size(167, 98);
            this.GridMenu.Opening += new System.ComponentModel.CancelEventHandler(this.GridMenu_Opening);
            // 
            // doCopyGridSel
            // 
            this.doCopyGridSel.Image = global::callalio.explorer.windows.Properties.Resources.copy;
            this.doCopyGridSel.Name = "doCopyGridSel";
            this.doCopyGridSel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.doCopyGridSel.Size = new System.Drawing.Size(166, 22);
            this.doCopyGridSel.Text = "Copy";
            this.doCopyGridSel.Click += new System.EventHandler(this.Action_Click);
            // 
            // doCopyGridColumnId
            // 
            this.doCopyGridColumnId.Name = "doCopyGridColumnId";
            this.doCopyGridColumnId.Size = new System.Drawing.Size(166, 22);
            this.doCopyGridColumnId.Text = "Copy ...";
            this.doCopyGridColumnId.Click += new System.EventHandler(this.Action_Click);
            // 
            // doCopyGridColumnName
            // 
            this.doCopyGridColumnName.Name = "doCopyGridColumnName";
            this.doCopyGridColumnName.Size = new System.Drawing.Size(166, 22);
            this.doCopyGridColumnName.Text = "Copy ...";
            this.doCopyGridColumnName.Visible = false;
            this.doCopyGridColumnName.Click += new System.EventHandler(this.Action_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(163, 6);
            // 
            // doGridExpotAs
            // 
            this.doGridExpotAs.Image = global::callalio.explorer.windows.Properties.Resources.save_as;
            this.doGridExpotAs.Name = "doGridExpotAs";
            this.doGridExpotAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.doGridExpotAs.Size = new System.Drawing.Size(166, 22);
            this.doGridExpotAs.Text = "Save As ...";
            this.doGridExpotAs.Click += new System.EventHandler(this.Action_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "earth_connection.png");
            this.imageList1.Images.SetKeyName(1, "earth_time.png");
            this.imageList1.Images.SetKeyName(2, "refresh.png");
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doTreeView,
            this.FindText,
            this.doFind,
            this.toolStripSeparator1,
            this.doServer,
            this.doTable,
            this.doFilterManage,
            this.toolStripSeparator4,
            this.doRefresh,
            this.doGridPrev,
            this.doGridNext,
            this.GridPos,
            this.SessionData,
            this.toolStripSeparator3,
            this.doConfigMenu});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(831, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip1";
            // 
            // doTreeView
            // 
            this.doTreeView.Checked = true;
            this.doTreeView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.doTreeView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.doTreeView.Image = global::callalio.explorer.windows.Properties.Resources.text_tree;
            this.doTreeView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doTreeView.Name = "doTreeView";
            this.doTreeView.Size = new System.Drawing.Size(23, 22);
            this.doTreeView.Text = "Explorer view/hide";
            this.doTreeView.Click += new System.EventHandler(this.Action_Click);
            // 
            // FindText
            // 
            this.FindText.AcceptsReturn = true;
            this.FindText.AcceptsTab = true;
            this.FindText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FindText.Name = "FindText";
            this.FindText.Size = new System.Drawing.Size(200, 25);
            this.FindText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FindText_KeyPress);
            this.FindText.TextChanged += new System.EventHandler(this.Find_TextChanged);
            // 
            // doFind
            // 
            this.doFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.doFind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doFindPasteGo,
            this.doFindClear,
            this.toolStripSeparator5,
            this.doFindActive});
            this.doFind.Image = global::callalio.explorer.windows.Properties.Resources.find;
            this.doFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doFind.Name = "doFind";
            this.doFind.Size = new System.Drawing.Size(32, 22);
            this.doFind.Text = "Clear";
            this.doFind.ToolTipText = "Clear search";
            this.doFind.ButtonClick += new System.EventHandler(this.doFind_ButtonClick);
            this.doFind.DropDownOpening += new System.EventHandler(this.doFind_DropDownOpening);
            this.doFind.Click += new System.EventHandler(this.Find_Click);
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(145, 6);
            // 
            // doFindActive
            // 
            this.doFindActive.Name = "doFindActive";
            this.doFindActive.Size = new System.Drawing.Size(148, 22);
            this.doFindActive.Text = "Active finding";
            this.doFindActive.Click += new System.EventHandler(this.Find_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // doServer
            // 
            this.doServer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doConnect,
            this.doDisconnect,
            this.toolStripSeparator2});
            this.doServer.Image = global::callalio.explorer.windows.Properties.Resources.earth_connection;
            this.doServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doServer.Name = "doServer";
            this.doServer.Size = new System.Drawing.Size(84, 22);
            this.doServer.Text = "Connect";
            this.doServer.ToolTipText = "Connect to site";
            // 
            // doConnect
            // 
            this.doConnect.Image = global::callalio.explorer.windows.Properties.Resources.earth_connection;
            this.doConnect.Name = "doConnect";
            this.doConnect.Size = new System.Drawing.Size(126, 22);
            this.doConnect.Text = "Connect";
            this.doConnect.Visible = false;
            // 
            // doDisconnect
            // 
            this.doDisconnect.Image = global::callalio.explorer.windows.Properties.Resources.earth_delete;
            this.doDisconnect.Name = "doDisconnect";
            this.doDisconnect.Size = new System.Drawing.Size(126, 22);
            this.doDisconnect.Text = "Disconect";
            this.doDisconnect.Click += new System.EventHandler(this.Action_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(123, 6);
            // 
            // doTable
            // 
            this.doTable.IsLink = true;
            this.doTable.Name = "doTable";
            this.doTable.Size = new System.Drawing.Size(10, 22);
            this.doTable.Text = ".";
            this.doTable.ToolTipText = "Current table";
            this.doTable.Click += new System.EventHandler(this.Action_Click);
            // 
            // doFilterManage
            // 
            this.doFilterManage.Image = global::callalio.explorer.windows.Properties.Resources.funnel;
            this.doFilterManage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doFilterManage.Name = "doFilterManage";
            this.doFilterManage.Size = new System.Drawing.Size(23, 22);
            this.doFilterManage.ToolTipText = "Filter table";
            this.doFilterManage.Click += new System.EventHandler(this.Action_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // doRefresh
            // 
            this.doRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.doRefresh.Image = global::callalio.explorer.windows.Properties.Resources.refresh;
            this.doRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doRefresh.Name = "doRefresh";
            this.doRefresh.Size = new System.Drawing.Size(23, 22);
            this.doRefresh.Text = "Refresh";
            this.doRefresh.ToolTipText = "Refresh grid";
            this.doRefresh.Click += new System.EventHandler(this.Action_Click);
            // 
            // doGridPrev
            // 
            this.doGridPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.doGridPrev.Image = global::callalio.explorer.windows.Properties.Resources.arrow_left_blue;
            this.doGridPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doGridPrev.Name = "doGridPrev";
            this.doGridPrev.Size = new System.Drawing.Size(23, 22);
            this.doGridPrev.Text = "Back";
            this.doGridPrev.ToolTipText = "Back page";
            this.doGridPrev.Click += new System.EventHandler(this.Action_Click);
            // 
            // doGridNext
            // 
            this.doGridNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.doGridNext.Image = global::callalio.explorer.windows.Properties.Resources.arrow_right_blue;
            this.doGridNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doGridNext.Name = "doGridNext";
            this.doGridNext.Size = new System.Drawing.Size(23, 22);
            this.doGridNext.Text = "Next";
            this.doGridNext.ToolTipText = "Next page";
            this.doGridNext.Click += new System.EventHandler(this.Action_Click);
            // 
            // GridPos
            // 
            this.GridPos.Enabled = false;
            this.GridPos.Name = "GridPos";
            this.GridPos.Size = new System.Drawing.Size(24, 22);
            this.GridPos.Text = "0-0";
            // 
            // SessionData
            // 
            this.SessionData.Name = "SessionData";
            this.SessionData.Size = new System.Drawing.Size(0, 22);
            this.SessionData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // doConfigMenu
            // 
            this.doConfigMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.doConfigMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6,
            this.doViewColumns,
            this.toolStripMenuItem1,
            this.toolStripMenuItem10,
            this.toolStripMenuItem9,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.doGridIPPCustom});
            this.doConfigMenu.Image = global::callalio.explorer.windows.Properties.Resources.preferences;
            this.doConfigMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doConfigMenu.Name = "doConfigMenu";
            this.doConfigMenu.Size = new System.Drawing.Size(29, 22);
            this.doConfigMenu.Text = "Preferences";
            this.doConfigMenu.ToolTipText = "Set preferences";
            this.doConfigMenu.DropDownOpening += new System.EventHandler(this.Action_DropDownOpening);
            this.doConfigMenu.Click += new System.EventHandler(this.Action_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripMenuItem6.Enabled = false;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem6.Text = "Show";
            // 
            // doViewColumns
            // 
            this.doViewColumns.Name = "doViewColumns";
            this.doViewColumns.Size = new System.Drawing.Size(152, 22);
            this.doViewColumns.Text = "Columns...";
            this.doViewColumns.Click += new System.EventHandler(this.Action_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.toolStripMenuItem1.Enabled = false;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "Items per page";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem10.Tag = "1";
            this.toolStripMenuItem10.Text = "1 row";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.GridIPP);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem9.Tag = "10";
            this.toolStripMenuItem9.Text = "10 rows";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.GridIPP);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem3.Tag = "50";
            this.toolStripMenuItem3.Text = "50 rows";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.GridIPP);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem4.Tag = "100";
            this.toolStripMenuItem4.Text = "100 rows";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.GridIPP);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem5.Tag = "1000";
            this.toolStripMenuItem5.Text = "1000 rows";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.GridIPP);
            // 
            // doGridIPPCustom
            // 
            this.doGridIPPCustom.Name = "doGridIPPCustom";
            this.doGridIPPCustom.Size = new System.Drawing.Size(152, 22);
            this.doGridIPPCustom.Tag = "-1";
            this.doGridIPPCustom.Text = "Custom...";
            this.doGridIPPCustom.Click += new System.EventHandler(this.GridIPP);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(0, 49);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.Explorer);
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.splitContainer_Panel1_Resize);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.GridData);
            this.splitContainer.Size = new System.Drawing.Size(831, 425);
            this.splitContainer.SplitterDistance = 245;
            this.splitContainer.SplitterWidth = 6;
            this.splitContainer.TabIndex = 2;
            // 
            // Explorer
            // 
            this.Explorer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Explorer.Location = new System.Drawing.Point(0, 0);
            this.Explorer.Name = "Explorer";
            this.Explorer.Size = new System.Drawing.Size(245, 425);
            this.Explorer.TabIndex = 4;
            // 
            // GridData
            // 
            this.GridData.AllowUserToAddRows = false;
            this.GridData.AllowUserToDeleteRows = false;
            this.GridData.AllowUserToOrderColumns = true;
            this.GridData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GridData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GridData.ContextMenuStrip = this.GridMenu;
            this.GridData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridData.Location = new System.Drawing.Point(0, 0);
            this.GridData.Name = "GridData";
            this.GridData.ReadOnly = true;
            this.GridData.RowHeadersWidth = 25;
            this.GridData.Size = new System.Drawing.Size(580, 425);
            this.GridData.TabIndex = 2;
            this.GridData.ColumnSortModeChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.GridData_ColumnSortModeChanged);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.MenuPages,
            this.MenuView});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(831, 24);
            this.menuStrip.TabIndex = 3;
            this.menuStrip.Text = "Main menu";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doExportAs,
            this.toolStripSeparator6,
            this.doClose});
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem7.Text = "File";
            // 
            // doExportAs
            // 
            this.doExportAs.Image = global::callalio.explorer.windows.Properties.Resources.save_as;
            this.doExportAs.Name = "doExportAs";
            this.doExportAs.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.doExportAs.Size = new System.Drawing.Size(166, 22);
            this.doExportAs.Text = "Save As ...";
            this.doExportAs.Click += new System.EventHandler(this.Action_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(163, 6);
            // 
            // doClose
            // 
            this.doClose.Name = "doClose";
            this.doClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.doClose.Size = new System.Drawing.Size(166, 22);
            this.doClose.Text = "Close";
            this.doClose.ToolTipText = "Close this window";
            this.doClose.Click += new System.EventHandler(this.Action_Click);
            // 
            // MenuPages
            // 
            this.MenuPages.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doMenuColumns,
            this.toolStripMenuItem2});
            this.MenuPages.Name = "MenuPages";
            this.MenuPages.Size = new System.Drawing.Size(41, 20);
            this.MenuPages.Text = "Grid";
            this.MenuPages.DropDownOpening += new System.EventHandler(this.Action_DropDownOpening);
            this.MenuPages.Click += new System.EventHandler(this.Action_Click);
            // 
            // doMenuColumns
            // 
            this.doMenuColumns.Name = "doMenuColumns";
            this.doMenuColumns.Size = new System.Drawing.Size(152, 22);
            this.doMenuColumns.Text = "Columns...";
            this.doMenuColumns.Click += new System.EventHandler(this.Action_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doMenuIPP1,
            this.doMenuIPP10,
            this.doMenuIPP50,
            this.doMenuIPP100,
            this.doMenuIPP1000,
            this.doMenuIPPCustom});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem2.Text = "Items per page";
            // 
            // doMenuIPP1
            // 
            this.doMenuIPP1.Name = "doMenuIPP1";
            this.doMenuIPP1.Size = new System.Drawing.Size(126, 22);
            this.doMenuIPP1.Tag = "1";
            this.doMenuIPP1.Text = "1 row";
            this.doMenuIPP1.Click += new System.EventHandler(this.GridIPP);
            // 
            // doMenuIPP10
            // 
            this.doMenuIPP10.Name = "doMenuIPP10";
            this.doMenuIPP10.Size = new System.Drawing.Size(126, 22);
            this.doMenuIPP10.Tag = "10";
            this.doMenuIPP10.Text = "10 rows";
            this.doMenuIPP10.Click += new System.EventHandler(this.GridIPP);
            // 
            // doMenuIPP50
            // 
            this.doMenuIPP50.Name = "doMenuIPP50";
            this.doMenuIPP50.Size = new System.Drawing.Size(126, 22);
            this.doMenuIPP50.Tag = "50";
            this.doMenuIPP50.Text = "50 rows";
            this.doMenuIPP50.Click += new System.EventHandler(this.GridIPP);
            // 
            // doMenuIPP100
            // 
            this.doMenuIPP100.Name = "doMenuIPP100";
            this.doMenuIPP100.Size = new System.Drawing.Size(126, 22);
            this.doMenuIPP100.Tag = "100";
            this.doMenuIPP100.Text = "100 rows";
            this.doMenuIPP100.Click += new System.EventHandler(this.GridIPP);
            // 
            // doMenuIPP1000
            // 
            this.doMenuIPP1000.Name = "doMenuIPP1000";
            this.doMenuIPP1000.Size = new System.Drawing.Size(126, 22);
            this.doMenuIPP1000.Tag = "1000";
            this.doMenuIPP1000.Text = "1000 rows";
            this.doMenuIPP1000.Click += new System.EventHandler(this.GridIPP);
            // 
            // doMenuIPPCustom
            // 
            this.doMenuIPPCustom.Name = "doMenuIPPCustom";
            this.doMenuIPPCustom.Size = new System.Drawing.Size(126, 22);
            this.doMenuIPPCustom.Tag = "-1";
            this.doMenuIPPCustom.Text = "Custom...";
            this.doMenuIPPCustom.Click += new System.EventHandler(this.GridIPP);
            // 
            // MenuView
            // 
            this.MenuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doViewExplorer,
            this.doViewWarnings});
            this.MenuView.Name = "MenuView";
            this.MenuView.Size = new System.Drawing.Size(44, 20);
            this.MenuView.Text = "View";
            this.MenuView.DropDownOpening += new System.EventHandler(this.Action_DropDownOpening);
            // 
            // doViewExplorer
            // 
            this.doViewExplorer.Name = "doViewExplorer";
            this.doViewExplorer.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.doViewExplorer.Size = new System.Drawing.Size(135, 22);
            this.doViewExplorer.Text = "Explorer";
            this.doViewExplorer.Click += new System.EventHandler(this.Action_Click);
            // 
            // doViewWarnings
            // 
            this.doViewWarnings.Name = "doViewWarnings";
            this.doViewWarnings.Size = new System.Drawing.Size(135, 22);
            this.doViewWarnings.Text = "Warnings";
            // 
            // exportFileDialog
            // 
            this.exportFileDialog.DefaultExt = "xml";
            this.exportFileDialog.Title = "Export as ...";
            // 
            // DataTimer
            // 
            this.DataTimer.Enabled = true;
            this.DataTimer.Interval = 1000;
            this.DataTimer.Tick += new System.EventHandler(this.DataTimer_Tick);
            // 
            // FormBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(831, 474);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FormBrowser";
            this.Text = "Browers";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBrowser_KeyDown);
            this.splitContainer.Panel1.VisibleChanged += new System.EventHandler(this.splitContainer_Panel1_Resize);
            this.GridMenu.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GridData)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
