namespace callalio.explorer.windows.Forms
{
    partial class FormTableProp
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem doCopy;
        private System.Windows.Forms.TextBox SearchStr;
        private System.Windows.Forms.Button doCancel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpFields;
        private System.Windows.Forms.TabPage tpTable;
        private System.Windows.Forms.ListView ListProp;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView ListFields;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.LinkLabel doViewData;
        private System.Windows.Forms.LinkLabel doViewConfig;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button doRefresh;
        private System.Windows.Forms.TabPage tpDependencies;
        private System.Windows.Forms.TreeView ListDep;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton doRefreshDep;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("User", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Internal", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("System", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("User", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("Internal", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("System", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTableProp));
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.doCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.SearchStr = new System.Windows.Forms.TextBox();
            this.doCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpTable = new System.Windows.Forms.TabPage();
            this.ListProp = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tpFields = new System.Windows.Forms.TabPage();
            this.ListFields = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tpDependencies = new System.Windows.Forms.TabPage();
            this.ListDep = new System.Windows.Forms.TreeView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.doRefreshDep = new System.Windows.Forms.ToolStripButton();
            this.doViewData = new System.Windows.Forms.LinkLabel();
            this.doViewConfig = new System.Windows.Forms.LinkLabel();
            this.doRefresh = new System.Windows.Forms.Button();
            this.contextMenuStrip.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpTable.SuspendLayout();
            this.tpFields.SuspendLayout();
            this.tpDependencies.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doCopy});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(145, 26);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            this.doCopy.Image = global::callalio.explorer.windows.Properties.Resources.copy;
            this.doCopy.Name = "doCopy";
            this.doCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.doCopy.Size = new System.Drawing.Size(144, 22);
            this.doCopy.Text = "Copy";
            this.doCopy.ToolTipText = "Copy name and value";
            this.doCopy.Click += new System.EventHandler(this.doCopy_Click);
            this.SearchStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchStr.Location = new System.Drawing.Point(12, 6);
            this.SearchStr.Name = "SearchStr";
            this.SearchStr.Size = new System.Drawing.Size(382, 20);
            this.SearchStr.TabIndex = 5;
            this.doCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.doCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.doCancel.Location = new System.Drawing.Point(311, 436);
            this.doCancel.Name = "doCancel";
            this.doCancel.Size = new System.Drawing.Size(83, 23);
            this.doCancel.TabIndex = 3;
            this.doCancel.Text = "close";
            this.doCancel.UseVisualStyleBackColor = true;
            this.doCancel.Click += new System.EventHandler(this.doCancel_Click);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpTable);
            this.tabControl1.Controls.Add(this.tpFields);
            this.tabControl1.Controls.Add(this.tpDependencies);
            this.tabControl1.Location = new System.Drawing.Point(12, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(384, 398);
            this.tabControl1.TabIndex = 6;
            this.tpTable.Controls.Add(this.ListProp);
            this.tpTable.Location = new System.Drawing.Point(4, 22);
            this.tpTable.Name = "tpTable";
            this.tpTable.Padding = new System.Windows.Forms.Padding(3);
            this.tpTable.Size = new System.Drawing.Size(376, 372);
            this.tpTable.TabIndex = 1;
            this.tpTable.Text = "Definition";
            this.tpTable.UseVisualStyleBackColor = true;
            this.ListProp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListProp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.ListProp.ContextMenuStrip = this.contextMenuStrip;
            this.ListProp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListProp.FullRowSelect = true;
            listViewGroup1.Header = "User";
            listViewGroup1.Name = "listViewGroupUser";
            listViewGroup2.Header = "Internal";
            listViewGroup2.Name = "listViewGroupInternal";
            listViewGroup3.Header = "System";
            listViewGroup3.Name = "listViewGroupSys";
            this.ListProp.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
            this.ListProp.Location = new System.Drawing.Point(3, 3);
            this.ListProp.MultiSelect = false;
            this.ListProp.Name = "ListProp";
            this.ListProp.Size = new System.Drawing.Size(370, 366);
            this.ListProp.TabIndex = 5;
            this.ListProp.UseCompatibleStateImageBehavior = false;
            this.ListProp.View = System.Windows.Forms.View.Details;
            this.ListProp.Resize += new System.EventHandler(this.ListProp_Resize);
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 106;
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 134;
            this.tpFields.Controls.Add(this.ListFields);
            this.tpFields.Location = new System.Drawing.Point(4, 22);
            this.tpFields.Name = "tpFields";
            this.tpFields.Padding = new System.Windows.Forms.Padding(3);
            this.tpFields.Size = new System.Drawing.Size(376, 372);
            this.tpFields.TabIndex = 0;
            this.tpFields.Text = "Fields";
            this.tpFields.UseVisualStyleBackColor = true;
            this.ListFields.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.ListFields.ContextMenuStrip = this.contextMenuStrip;
            this.ListFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListFields.FullRowSelect = true;
            listViewGroup4.Header = "User";
            listViewGroup4.Name = "listViewGroupUser";
            listViewGroup5.Header = "Internal";
            listViewGroup5.Name = "listViewGroupInternal";
            listViewGroup6.Header = "System";
            listViewGroup6.Name = "listViewGroupSys";
            this.ListFields.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup4,
            listViewGroup5,
            listViewGroup6});
            this.ListFields.Location = new System.Drawing.Point(3, 3);
            this.ListFields.MultiSelect = false;
            this.ListFields.Name = "ListFields";
            this.ListFields.Size = new System.Drawing.Size(370, 366);
            this.ListFields.TabIndex = 6;
            this.ListFields.UseCompatibleStateImageBehavior = false;
            this.ListFields.View = System.Windows.Forms.View.Details;
            this.ListFields.Resize += new System.EventHandler(this.ListFields_Resize);
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 106;
            this.columnHeader4.Text = "Title";
            this.columnHeader4.Width = 134;
            this.columnHeader5.Text = "Type";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 110;
            this.tpDependencies.Controls.Add(this.ListDep);
            this.tpDependencies.Controls.Add(this.toolStrip1);
            this.tpDependencies.Location = new System.Drawing.Point(4, 22);
            this.tpDependencies.Name = "tpDependencies";
            this.tpDependencies.Size = new System.Drawing.Size(376, 372);
            this.tpDependencies.TabIndex = 2;
            this.tpDependencies.Text = "Dependencies";
            this.tpDependencies.UseVisualStyleBackColor = true;
            this.ListDep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListDep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListDep.Location = new System.Drawing.Point(0, 25);
            this.ListDep.Name = "ListDep";
            this.ListDep.Size = new System.Drawing.Size(376, 347);
            this.ListDep.TabIndex = 1;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.doRefreshDep});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(376, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.doRefreshDep.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.doRefreshDep.Image = global::callalio.explorer.windows.Properties.Resources.refresh;
            this.doRefreshDep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.doRefreshDep.Name = "doRefreshDep";
            this.doRefreshDep.Size = new System.Drawing.Size(23, 22);
            this.doRefreshDep.Text = "toolStripButton1";
            this.doRefreshDep.Click += new System.EventHandler(this.Action_Click);
            this.doViewData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.doViewData.AutoSize = true;
            this.doViewData.Location = new System.Drawing.Point(44, 441);
            this.doViewData.Name = "doViewData";
            this.doViewData.Size = new System.Drawing.Size(30, 13);
            this.doViewData.TabIndex = 7;
            this.doViewData.TabStop = true;
            this.doViewData.Text = "View";
            this.doViewData.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.doViewData_LinkClicked);
            this.doViewConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.doViewConfig.AutoSize = true;
            this.doViewConfig.Location = new System.Drawing.Point(80, 441);
            this.doViewConfig.Name = "doViewConfig";
            this.doViewConfig.Size = new System.Drawing.Size(37, 13);
            this.doViewConfig.TabIndex = 8;
            this.doViewConfig.TabStop = true;
            this.doViewConfig.Text = "Config";
            this.doViewConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.doViewConfig_LinkClicked);
            this.doRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom)));
            this.doRefresh.FlatAppearance.BorderSize = 0;
            this.doRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.doRefresh.Image = global::callalio.explorer.windows.Properties.Resources.refresh;
            this.doRefresh.Location = new System.Drawing.Point(12, 436);
            this.doRefresh.Name = "doRefresh";
            this.doRefresh.Size = new System.Drawing.Size(27, 23);
            this.doRefresh.TabIndex = 16;
            this.doRefresh.UseVisualStyleBackColor = true;
            this.doRefresh.Click += new System.EventHandler(this.Action_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.doCancel;
            this.ClientSize = new System.Drawing.Size(406, 468);
            this.Controls.Add(this.doRefresh);
            this.Controls.Add(this.doViewConfig);
            this.Controls.Add(this.doViewData);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.SearchStr);
            this.Controls.Add(this.doCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(200, 300);
            this.Name = "FormTableProp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Propertes";
            this.contextMenuStrip.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tpTable.ResumeLayout(false);
            this.tpFields.ResumeLayout(false);
            this.tpDependencies.ResumeLayout(false);
            this.tpDependencies.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
