/*
 * Shows the link's tables in a ucExplorer and turns the selected one into a favorite.
 * OnSelectionChange keeps the last selected table and enables OK only when that table is not null.
 * OK adds the table with doFav, passes the link to ClassGlobal.doLinkSync and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;

namespace callalio.explorer.windows.Forms {
    /// <summary>
    /// New favorite dialog: the user picks one of the link's tables, and OK adds it to the link's
    /// favorites and saves the link.
    /// </summary>
    public class FormFav : Form {

        public ClassLink Link;
        public ClassTable Table;

        private System.ComponentModel.IContainer components = null;
        private ucExplorer Explorer;
        private Button doSave;
        private Button doCancel;

        public FormFav(ClassLink iLink) {
            InitializeComponent();
            this.Link = iLink;
            // Subscribed before setLink, so any SelectionChange raised while the link loads is
            // handled too.
            this.Explorer.SelectionChange += OnSelectionChange;
            this.Explorer.setLink(this.Link);
        }

        private void OnSelectionChange(object sender, ucExplorer.SelectionChangeEventArgs e) {
            this.Table = e.Table;
            this.doSave.Enabled = (this.Table != null);
        }

        private void doSave_Click(object sender, EventArgs e) {
            // With no table the click does nothing and the dialog stays open; setting DialogResult
            // is what closes it.
            if (this.Table != null) {
                this.Link.doFav(this.Table, false);
                ClassGlobal.doLinkSync(this.Link);
                this.DialogResult = DialogResult.OK;
            }
        }

        private void doCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Explorer = new ucExplorer();
            this.doSave = new Button();
            this.doCancel = new Button();
            this.SuspendLayout();
            // 
            // Explorer
            // 
            this.Explorer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Explorer.Location = new System.Drawing.Point(0, 0);
            this.Explorer.Name = "Explorer";
            this.Explorer.Size = new System.Drawing.Size(378, 400);
            this.Explorer.TabIndex = 0;
            // 
            // doSave
            // 
            this.doSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.doSave.Enabled = false;
            this.doSave.Location = new System.Drawing.Point(209, 408);
            this.doSave.Name = "doSave";
            this.doSave.Size = new System.Drawing.Size(75, 23);
            this.doSave.TabIndex = 1;
            this.doSave.Text = "OK";
            this.doSave.UseVisualStyleBackColor = true;
            this.doSave.Click += new System.EventHandler(this.doSave_Click);
            // 
            // doCancel
            // 
            this.doCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.doCancel.DialogResult = DialogResult.Cancel;
            this.doCancel.Location = new System.Drawing.Point(290, 408);
            this.doCancel.Name = "doCancel";
            this.doCancel.Size = new System.Drawing.Size(75, 23);
            this.doCancel.TabIndex = 2;
            this.doCancel.Text = "cancel";
            this.doCancel.UseVisualStyleBackColor = true;
            this.doCancel.Click += new System.EventHandler(this.doCancel_Click);
            // 
            // FormFav
            // 
            this.AcceptButton = this.doSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.doCancel;
            this.ClientSize = new System.Drawing.Size(378, 439);
            this.Controls.Add(this.Explorer);
            this.Controls.Add(this.doSave);
            this.Controls.Add(this.doCancel);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormFav";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New favorite";
            this.ResumeLayout(false);

        }
    }
}
