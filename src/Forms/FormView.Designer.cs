namespace callalio.explorer.windows.Forms
{
    partial class FormView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private void InitializeComponent() {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("User", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup("Internal", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup3 = new System.Windows.Forms.ListViewGroup("System", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup4 = new System.Windows.Forms.ListViewGroup("User", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup5 = new System.Windows.Forms.ListViewGroup("Internal", System.Windows.Forms.HorizontalAlignment.Left);
            System.Windows.Forms.ListViewGroup listViewGroup6 = new System.Windows.Forms.ListViewGroup("System", System.Windows.Forms.HorizontalAlignment.Left);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormView));
            this.doView = new System.Windows.Forms.LinkLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpValues = new System.Windows.Forms.TabPage();
            this.ListValues = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tpMeta = new System.Windows.Forms.TabPage();
            this.ListMeta = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ItemName = new System.Windows.Forms.TextBox();
            this.doCancel = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.MenuCopyId = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCopyName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.doRefresh = new System.Windows.Forms.Button();
            this.doSave = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpValues.SuspendLayout();
            this.tpMeta.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // doView
            // 
            this.doView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.doView.AutoSize = true;
            this.doView.Location = new System.Drawing.Point(45, 595);
            this.doView.Name = "doView";
            this.doView.Size = new System.Drawing.Size(30, 13);
            this.doView.TabIndex = 11;
            this.doView.TabStop = true;
            this.doView.Text = "View";
            this.doView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Action_LinkClicked);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpValues);
            this.tabControl1.Controls.Add(this.tpMeta);
            this.tabControl1.Location = new System.Drawing.Point(12, 38);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(558, 542);
            this.tabControl1.TabIndex = 10;
            // 
            // tpValues
            // 
            this.tpValues.Controls.Add(this.ListValues);
            this.tpValues.Location = new System.Drawing.Point(4, 22);
            this.tpValues.Name = "tpValues";
            this.tpValues.Padding = new System.Windows.Forms.Padding(3);
            this.tpValues.Size = new System.Drawing.Size(550, 516);
            this.tpValues.TabIndex = 1;
            this.tpValues.Text = "values";
            this.tpValues.UseVisualStyleBackColor = true;
            // 
            // ListValues
            // 
            this.ListValues.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.ListValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListValues.FullRowSelect = true;
            listViewGroup1.Header = "User";
            listViewGroup1.Name = "listViewGroupUser";
            listViewGroup2.Header = "Internal";
            listViewGroup2.Name = "listViewGroupInternal";
            listViewGroup3.Header = "System";
            listViewGroup3.Name = "listViewGroupSys";
            this.ListValues.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2,
            listViewGroup3});
            this.ListValues.Location = new System.Drawing.Point(3, 3);
            this.ListValues.MultiSelect = false;
            this.ListValues.Name = "ListValues";
            this.ListValues.Size = new System.Drawing.Size(544, 510);
            this.ListValues.TabIndex = 7;
            this.ListValues.UseCompatibleStateImageBehavior = false;
            this.ListValues.View = System.Windows.Forms.View.Details;
            this.ListValues.Resize += new System.EventHandler(this.ListValues_Resize);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Field";
            this.columnHeader1.Width = 169;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 352;
            // 
            // tpMeta
            // 
            this.tpMeta.Controls.Add(this.ListMeta);
            this.tpMeta.Location = new System.Drawing.Point(4, 22);
            this.tpMeta.Name = "tpMeta";
            this.tpMeta.Padding = new System.Windows.Forms.Padding(3);
            this.tpMeta.Size = new System.Drawing.Size(550, 516);
            this.tpMeta.TabIndex = 0;
            this.tpMeta.Text = "meta";
            this.tpMeta.UseVisualStyleBackColor = true;
            // 
            // ListMeta
            // 
            this.ListMeta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ListMeta.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.ListMeta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListMeta.FullRowSelect = true;
            listViewGroup4.Header = "User";
            listViewGroup4.Name = "listViewGroupUser";
            listViewGroup5.Header = "Internal";
            listViewGroup5.Name = "listViewGroupInternal";
            listViewGroup6.Header = "System";
            listViewGroup6.Name = "listViewGroupSys";
            this.ListMeta.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup4,
            listViewGroup5,
            listViewGroup6});
            this.ListMeta.Location = new System.Drawing.Point(3, 3);
            this.ListMeta.MultiSelect = false;
            this.ListMeta.Name = "ListMeta";
            this.ListMeta.Size = new System.Drawing.Size(544, 510);
            this.ListMeta.TabIndex = 6;
            this.ListMeta.UseCompatibleStateImageBehavior = false;
            this.ListMeta.View = System.Windows.Forms.View.Details;
            this.ListMeta.Resize += new System.EventHandler(this.ListMeta_Resize);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Property";
            this.columnHeader3.Width = 175;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Config";
            this.columnHeader4.Width = 134;
            // 
            // ItemName
            // 
            this.ItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemName.Location = new System.Drawing.Point(12, 12);
            this.ItemName.Name = "ItemName";
            this.ItemName.ReadOnly = true;
            this.ItemName.Size = new System.Drawing.Size(524, 20);
            this.ItemName.TabIndex = 9;
            // 
            // doCancel
            // 
            this.doCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.doCancel.Location = new System.Drawing.Point(469, 586);
            this.doCancel.Name = "doCancel";
            this.doCancel.Size = new System.Drawing.Size(99, 27);
            this.doCancel.TabIndex = 8;
            this.doCancel.Text = "cancel";
            this.doCancel.UseVisualStyleBackColor = true;
            this.doCancel.Click += new System.EventHandler(this.Action_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(539, 10);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(32, 25);
            this.toolStrip1.TabIndex = 12;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCopyId,
            this.MenuCopyName,
            this.toolStripSeparator1,
            this.MenuSave,
            this.MenuRefresh});
            this.toolStripButton1.Image = global::callalio.explorer.windows.Properties.Resources.preferences;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(29, 22);
            this.toolStripButton1.Text = "toolStripButton1";
            // 
            // MenuCopyId
            // 
            this.MenuCopyId.Image = global::callalio.explorer.windows.Properties.Resources.copy;
            this.MenuCopyId.Name = "MenuCopyId";
            this.MenuCopyId.Size = new System.Drawing.Size(154, 22);
            this.MenuCopyId.Text = "Copy Id";
            this.MenuCopyId.Click += new System.EventHandler(this.Action_Click);
            // 
            // MenuCopyName
            // 
            this.MenuCopyName.Name = "MenuCopyName";
            this.MenuCopyName.Size = new System.Drawing.Size(154, 22);
            this.MenuCopyName.Text = "Copy Name";
            this.MenuCopyName.Click += new System.EventHandler(this.Action_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(151, 6);
            // 
            // MenuSave
            // 
            this.MenuSave.Image = global::callalio.explorer.windows.Properties.Resources.disk_blue;
            this.MenuSave.Name = "MenuSave";
            this.MenuSave.ShortcutKeyDisplayString = "Ctrl+S";
            this.MenuSave.Size = new System.Drawing.Size(154, 22);
            this.MenuSave.Text = "Save";
            this.MenuSave.Click += new System.EventHandler(this.Action_Click);
            // 
            // MenuRefresh
            // 
            this.MenuRefresh.Image = global::callalio.explorer.windows.Properties.Resources.refresh;
            this.MenuRefresh.Name = "MenuRefresh";
            this.MenuRefresh.ShortcutKeyDisplayString = "Ctrl+R";
            this.MenuRefresh.Size = new System.Drawing.Size(154, 22);
            this.MenuRefresh.Text = "Refresh";
            this.MenuRefresh.Click += new System.EventHandler(this.Action_Click);
            // 
            // doRefresh
            // 
            this.doRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.doRefresh.FlatAppearance.BorderSize = 0;
            this.doRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.doRefresh.Image = global::callalio.explorer.windows.Properties.Resources.refresh;
            this.doRefresh.Location = new System.Drawing.Point(12, 590);
            this.doRefresh.Name = "doRefresh";
            this.doRefresh.Size = new System.Drawing.Size(27, 23);
            this.doRefresh.TabIndex = 15;
            this.doRefresh.UseVisualStyleBackColor = true;
            this.doRefresh.Click += new System.EventHandler(this.Action_Click);
            // 
            // doSave
            // 
            this.doSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doSave.Image = global::callalio.explorer.windows.Properties.Resources.disk_blue;
            this.doSave.Location = new System.Drawing.Point(353, 586);
            this.doSave.Name = "doSave";
            this.doSave.Size = new System.Drawing.Size(110, 27);
            this.doSave.TabIndex = 16;
            this.doSave.Text = "Save";
            this.doSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.doSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.doSave.UseVisualStyleBackColor = true;
            this.doSave.Click += new System.EventHandler(this.Action_Click);
            // 
            // FormView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 625);
            this.Controls.Add(this.doSave);
            this.Controls.Add(this.doRefresh);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.doView);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.ItemName);
            this.Controls.Add(this.doCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormView";
            this.Text = "View";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormView_KeyDown);
            this.tabControl1.ResumeLayout(false);
            this.tpValues.ResumeLayout(false);
            this.tpMeta.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel doView;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpValues;
        private System.Windows.Forms.TabPage tpMeta;
        private System.Windows.Forms.ListView ListMeta;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TextBox ItemName;
        private System.Windows.Forms.Button doCancel;
        private System.Windows.Forms.ListView ListValues;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton1;
        private System.Windows.Forms.ToolStripMenuItem MenuCopyId;
        private System.Windows.Forms.ToolStripMenuItem MenuCopyName;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuRefresh;
        private System.Windows.Forms.ToolStripMenuItem MenuSave;
        private System.Windows.Forms.Button doRefresh;
        private System.Windows.Forms.Button doSave;
    }
}
