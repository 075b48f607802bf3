/*
 * Shows a grid's columns as a checked list and writes the choice back. setGrid adds each header
 * text in column order, checked when the column is visible, and after a Yes result the caller
 * hands the same grid to doApply.
 */
using System;
using System.Windows.Forms;

namespace callalio.explorer.windows.Forms {
    /// <summary>
    /// Columns dialog of the data browser: one check per grid column, checked when it is visible.
    /// Yes applies the choice.
    /// </summary>
    public class FormBrowserColumns : Form {

        private System.ComponentModel.IContainer components = null;
        private CheckedListBox ListColumns;
        private Button doSave;
        private Button doCancel;

        public FormBrowserColumns() {
            InitializeComponent();
        }

        public void setGrid(DataGridView iGrid) {
            this.ListColumns.Items.Clear();
            foreach (DataGridViewColumn mColumn in iGrid.Columns) {
                this.ListColumns.Items.Add(mColumn.HeaderText, mColumn.Visible);
            }
        }

        public void doApply(DataGridView iGrid) {
            // Items match columns by position only, so the grid must keep the order it had at
            // setGrid; the loop stops at the shorter of the two counts.
            for (int i = 0; i < iGrid.Columns.Count && i < this.ListColumns.Items.Count; i++) {
                iGrid.Columns[i].Visible = this.ListColumns.GetItemChecked(i);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.ListColumns = new CheckedListBox();
            this.doSave = new Button();
            this.doCancel = new Button();
            this.SuspendLayout();
            // 
            // ListColumns
            // 
            this.ListColumns.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.ListColumns.CheckOnClick = true;
            this.ListColumns.Location = new System.Drawing.Point(12, 12);
            this.ListColumns.Name = "ListColumns";
            this.ListColumns.Size = new System.Drawing.Size(254, 304);
            this.ListColumns.TabIndex = 0;
            // 
            // doSave
            // 
            this.doSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.doSave.DialogResult = DialogResult.Yes;
            this.doSave.Location = new System.Drawing.Point(110, 324);
            this.doSave.Name = "doSave";
            this.doSave.Size = new System.Drawing.Size(75, 23);
            this.doSave.TabIndex = 1;
            this.doSave.Text = "OK";
            this.doSave.UseVisualStyleBackColor = true;
            // 
            // doCancel
            // 
            this.doCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.doCancel.DialogResult = DialogResult.Cancel;
            this.doCancel.Location = new System.Drawing.Point(191, 324);
            this.doCancel.Name = "doCancel";
            this.doCancel.Size = new System.Drawing.Size(75, 23);
            this.doCancel.TabIndex = 2;
            this.doCancel.Text = "cancel";
            this.doCancel.UseVisualStyleBackColor = true;
            // 
            // FormBrowserColumns
            // 
            this.AcceptButton = this.doSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.doCancel;
            this.ClientSize = new System.Drawing.Size(278, 355);
            this.Controls.Add(this.ListColumns);
            this.Controls.Add(this.doSave);
            this.Controls.Add(this.doCancel);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormBrowserColumns";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Columns";
            this.ResumeLayout(false);

        }
    }
}
