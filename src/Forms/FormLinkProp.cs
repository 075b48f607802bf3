/*
 * Shows a link taken from a tree node and lets the user rename it or change its user name and
 * password. The node constructor reads the link with ClassGlobal.getLink, fills the fields and
 * shows Save only if a link is found. Save writes the edited values into the object getLink
 * returned. Delete and Cancel change nothing and only end the dialog, with Abort or Cancel, for
 * the caller to act on.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using callalio.explorer.windows.Classes;

namespace callalio.explorer.windows.Forms {
    public class FormLinkProp : Form {


        /// <summary>
        /// Set only by the node constructor, and only when the node carries a link.
        /// </summary>
        public TreeNode Node;

        /// <summary>
        /// Link Item
        /// </summary>
        public ClassLink Item;

        private System.ComponentModel.IContainer components = null;
        private TextBox Link;
        private Label label1;
        private Label label2;
        private TextBox Username;
        private Label label3;
        private TextBox Password;
        private Button doSave;
        private Label ConnectStatus;
        private Button doCancel;
        private Label label4;
        private TextBox Caption;
        private Button doDelete;

        public FormLinkProp() {
            InitializeComponent();

            // Item stays null with this constructor, and doSave_Click writes into Item, so Save
            // stays hidden.
            doSave.Visible = false;
        }

        /// <summary>
        /// Constructor with TreeNode has Link inside
        /// </summary>
        public FormLinkProp(TreeNode iValue) {
            InitializeComponent();

            // Fields are filled, and Save shown, only when the node carries a link. Otherwise Item
            // and Node stay null.
            doSave.Visible = false;
            if (ClassGlobal.getLink(iValue) != null) {
                this.Item = ClassGlobal.getLink(iValue);
                this.Node = iValue;
                this.Link.Text = this.Item.link;
                this.Caption.Text = this.Item.name;
                this.Username.Text = this.Item.username;
                this.Password.Text = this.Item.password;

                doSave.Visible = true;
            }            
        }

        private void doCancel_Click(object sender, EventArgs e) {
            // Escape also triggers this, because the form's CancelButton is doCancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void doSave_Click(object sender, EventArgs e) {
            // The Link box is read-only, so the address is never copied back; only the name, user
            // name and password change.
            this.Item.name = this.Caption.Text;
            this.Item.username = this.Username.Text;
            this.Item.password = this.Password.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void doDelete_Click(object sender, EventArgs e) {
            // Abort signals a delete request; this form removes nothing itself.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        
        /// <summary>
        /// 後始末に使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent() {
            this.Link = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.Username = new TextBox();
            this.label3 = new Label();
            this.Password = new TextBox();
            this.doSave = new Button();
            this.ConnectStatus = new Label();
            this.doCancel = new Button();
            this.label4 = new Label();
            this.Caption = new TextBox();
            this.doDelete = new Button();
            this.SuspendLayout();
            // 
            // Link
            // 
            this.Link.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Link.Location = new System.Drawing.Point(80, 38);
            this.Link.Name = "Link";
            this.Link.ReadOnly = true;
            this.Link.Size = new System.Drawing.Size(286, 20);
            this.Link.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(2, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Link";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(2, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "User name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Username
            // 
            this.Username.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Username.Location = new System.Drawing.Point(80, 74);
            this.Username.Name = "Username";
            this.Username.Size = new System.Drawing.Size(286, 20);
            this.Username.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(2, 103);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Password";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Password
            // 
            this.Password.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Password.Location = new System.Drawing.Point(80, 100);
            this.Password.Name = "Password";
            this.Password.Size = new System.Drawing.Size(285, 20);
            this.Password.TabIndex = 2;
            // 
            // doSave
            // 
            this.doSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.doSave.Location = new System.Drawing.Point(209, 146);
            this.doSave.Name = "doSave";
            this.doSave.Size = new System.Drawing.Size(75, 23);
            this.doSave.TabIndex = 3;
            this.doSave.Text = "Save";
            this.doSave.UseVisualStyleBackColor = true;
            this.doSave.Click += new System.EventHandler(this.doSave_Click);
            // 
            // ConnectStatus
            // 
            this.ConnectStatus.Location = new System.Drawing.Point(78, 123);
            this.ConnectStatus.Name = "ConnectStatus";
            this.ConnectStatus.Size = new System.Drawing.Size(288, 17);
            this.ConnectStatus.TabIndex = 9;
            // 
            // doCancel
            // 
            this.doCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.doCancel.DialogResult = DialogResult.Cancel;
            this.doCancel.Location = new System.Drawing.Point(290, 146);
            this.doCancel.Name = "doCancel";
            this.doCancel.Size = new System.Drawing.Size(75, 23);
            this.doCancel.TabIndex = 4;
            this.doCancel.Text = "cancel";
            this.doCancel.UseVisualStyleBackColor = true;
            this.doCancel.Click += new System.EventHandler(this.doCancel_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(2, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Name";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Caption
            // 
            this.Caption.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.Caption.Location = new System.Drawing.Point(80, 12);
            this.Caption.Name = "Caption";
            this.Caption.Size = new System.Drawing.Size(286, 20);
            this.Caption.TabIndex = 0;
            // 
            // doDelete
            // 
            this.doDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.doDelete.Location = new System.Drawing.Point(12, 146);
            this.doDelete.Name = "doDelete";
            this.doDelete.Size = new System.Drawing.Size(87, 23);
            this.doDelete.TabIndex = 13;
            this.doDelete.Text = "Delete";
            this.doDelete.UseVisualStyleBackColor = true;
            this.doDelete.Click += new System.EventHandler(this.doDelete_Click);
            // 
            // FormLinkProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.doCancel;
            this.ClientSize = new System.Drawing.Size(378, 177);
            this.Controls.Add(this.doDelete);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Caption);
            this.Controls.Add(this.doCancel);
            this.Controls.Add(this.ConnectStatus);
            this.Controls.Add(this.doSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Password);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Username);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Link);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "FormLinkProp";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Properties";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
