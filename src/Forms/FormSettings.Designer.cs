namespace callalio.explorer.windows.Forms
{
    partial class FormSettings
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button doCancel;
        private System.Windows.Forms.Label Ver;
        private System.Windows.Forms.CheckBox cViewMinOnClose;
        private System.Windows.Forms.CheckBox cViewMenuLock;
        private System.Windows.Forms.ComboBox cViewMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cViewTreeView;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button doSave;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.doCancel = new System.Windows.Forms.Button();
            this.Ver = new System.Windows.Forms.Label();
            this.cViewMinOnClose = new System.Windows.Forms.CheckBox();
            this.cViewMenuLock = new System.Windows.Forms.CheckBox();
            this.cViewMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cViewTreeView = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.doSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.doCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.doCancel.Location = new System.Drawing.Point(287, 229);
            this.doCancel.Name = "doCancel";
            this.doCancel.Size = new System.Drawing.Size(75, 23);
            this.doCancel.TabIndex = 11;
            this.doCancel.Text = "cancel";
            this.doCancel.UseVisualStyleBackColor = true;
            this.Ver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Ver.AutoSize = true;
            this.Ver.Location = new System.Drawing.Point(12, 235);
            this.Ver.Name = "Ver";
            this.Ver.Size = new System.Drawing.Size(78, 13);
            this.Ver.TabIndex = 12;
            this.Ver.Text = "Version 0.0.0.0";
            this.cViewMinOnClose.AutoSize = true;
            this.cViewMinOnClose.Location = new System.Drawing.Point(12, 39);
            this.cViewMinOnClose.Name = "cViewMinOnClose";
            this.cViewMinOnClose.Size = new System.Drawing.Size(158, 17);
            this.cViewMinOnClose.TabIndex = 13;
            this.cViewMinOnClose.Text = "On close hide to system tray";
            this.cViewMinOnClose.UseVisualStyleBackColor = true;
            this.cViewMenuLock.AutoSize = true;
            this.cViewMenuLock.Location = new System.Drawing.Point(12, 62);
            this.cViewMenuLock.Name = "cViewMenuLock";
            this.cViewMenuLock.Size = new System.Drawing.Size(97, 17);
            this.cViewMenuLock.TabIndex = 14;
            this.cViewMenuLock.Text = "Lock menu bar";
            this.cViewMenuLock.UseVisualStyleBackColor = true;
            this.cViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cViewMode.FormattingEnabled = true;
            this.cViewMode.Items.AddRange(new object[] {
            "Tree",
            "List"});
            this.cViewMode.Location = new System.Drawing.Point(12, 109);
            this.cViewMode.Name = "cViewMode";
            this.cViewMode.Size = new System.Drawing.Size(158, 21);
            this.cViewMode.TabIndex = 15;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Explorer type";
            this.cViewTreeView.AutoSize = true;
            this.cViewTreeView.Location = new System.Drawing.Point(12, 136);
            this.cViewTreeView.Name = "cViewTreeView";
            this.cViewTreeView.Size = new System.Drawing.Size(73, 17);
            this.cViewTreeView.TabIndex = 17;
            this.cViewTreeView.Text = "Tree view";
            this.cViewTreeView.UseVisualStyleBackColor = true;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 9);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(81, 13);
            this.linkLabel1.TabIndex = 18;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Link to account";
            this.doSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doSave.Location = new System.Drawing.Point(206, 229);
            this.doSave.Name = "doSave";
            this.doSave.Size = new System.Drawing.Size(75, 23);
            this.doSave.TabIndex = 19;
            this.doSave.Text = "Save";
            this.doSave.UseVisualStyleBackColor = true;
            this.doSave.Click += new System.EventHandler(this.Action_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.doCancel;
            this.ClientSize = new System.Drawing.Size(374, 264);
            this.Controls.Add(this.doSave);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.cViewTreeView);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cViewMode);
            this.Controls.Add(this.cViewMenuLock);
            this.Controls.Add(this.cViewMinOnClose);
            this.Controls.Add(this.Ver);
            this.Controls.Add(this.doCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(390, 200);
            this.Name = "FormSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
