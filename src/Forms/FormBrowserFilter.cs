/*
 * Edits a data browser filter: setFilter copies a ClassTable.DataFind into the controls, and once
 * the dialog closes the caller reads FilterSN, FilterName and RefreshMin back.
 */
using System;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;

namespace callalio.explorer.windows.Forms {
    /// <summary>
    /// Filter dialog of the data browser. OK applies the filter, Retry removes it, Cancel leaves it.
    /// </summary>
    public class FormBrowserFilter : Form {

        /// <summary>
        /// No control edits these two; they keep what setFilter copied so the caller can carry them
        /// over.
        /// </summary>
        public int NotifyType;
        public string NotifyMsg;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox Query;
        private Label label2;
        private TextBox Caption;
        private Label label3;
        private NumericUpDown Minutes;
        private Button doSave;
        private Button doRemove;
        private Button doCancel;

        public FormBrowserFilter() {
            InitializeComponent();
        }

        public string FilterSN {
            get { return this.Query.Text; }
        }

        public string FilterName {
            get { return this.Caption.Text; }
        }

        public int RefreshMin {
            // The decimal cast loses nothing, as Minutes shows no decimal places.
            get { return (int)this.Minutes.Value; }
        }

        public void setFilter(ClassTable.DataFind iFilter) {
            this.Query.Text = iFilter.FilterSN;
            this.Caption.Text = iFilter.FilterName;
            // Minutes accepts only 0 to 1440, and assigning a value outside that range throws
            // ArgumentOutOfRangeException.
            this.Minutes.Value = iFilter.RefreshMin;
            this.NotifyType = iFilter.NotifyType;
            this.NotifyMsg = iFilter.NotifyMsg;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.label1 = new Label();
            this.Query = new TextBox();
            this.label2 = new Label();
            this.Caption = new TextBox();
            this.label3 = new Label();
            this.Minutes = new NumericUpDown();
            this.doSave = new Button();
            this.doRemove = new Button();
            this.doCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.Minutes)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Query";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Query
            // 
            this.Query.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Query.Location = new System.Drawing.Point(80, 12);
            this.Query.Name = "Query";
            this.Query.Size = new System.Drawing.Size(286, 20);
            this.Query.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(2, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Caption
            // 
            this.Caption.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Caption.Location = new System.Drawing.Point(80, 38);
            this.Caption.Name = "Caption";
            this.Caption.Size = new System.Drawing.Size(286, 20);
            this.Caption.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(2, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Refresh min";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Minutes
            // 
            this.Minutes.Location = new System.Drawing.Point(80, 64);
            this.Minutes.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.Minutes.Name = "Minutes";
            this.Minutes.Size = new System.Drawing.Size(60, 20);
            this.Minutes.TabIndex = 2;
            // 
            // doSave
            // 
            this.doSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.doSave.DialogResult = DialogResult.OK;
            this.doSave.Location = new System.Drawing.Point(209, 100);
            this.doSave.Name = "doSave";
            this.doSave.Size = new System.Drawing.Size(75, 23);
            this.doSave.TabIndex = 3;
            this.doSave.Text = "OK";
            this.doSave.UseVisualStyleBackColor = true;
            // 
            // doRemove
            // 
            this.doRemove.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.doRemove.DialogResult = DialogResult.Retry;
            this.doRemove.Location = new System.Drawing.Point(12, 100);
            this.doRemove.Name = "doRemove";
            this.doRemove.Size = new System.Drawing.Size(87, 23);
            this.doRemove.TabIndex = 5;
            this.doRemove.Text = "Remove filter";
            this.doRemove.UseVisualStyleBackColor = true;
            // 
            // doCancel
            // 
            this.doCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.doCancel.DialogResult = DialogResult.Cancel;
            this.doCancel.Location = new System.Drawing.Point(290, 100);
            this.doCancel.Name = "doCancel";
            this.doCancel.Size = new System.Drawing.Size(75, 23);
            this.doCancel.TabIndex = 4;
            this.doCancel.Text = "cancel";
            this.doCancel.UseVisualStyleBackColor = true;
            // 
            // FormBrowserFilter
            // 
            this.AcceptButton = this.doSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.doCancel;
            this.ClientSize = new System.Drawing.Size(378, 131);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Query);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Caption);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Minutes);
            this.Controls.Add(this.doSave);
            this.Controls.Add(this.doRemove);
            this.Controls.Add(this.doCancel);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormBrowserFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filter";
            ((System.ComponentModel.ISupportInitialize)(this.Minutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
