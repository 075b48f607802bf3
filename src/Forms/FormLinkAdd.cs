/*
 * Collects a link address, user name and password into a ClassLink and connects through
 * ClassGlobal.doConnect on a BackgroundWorker, so the dialog stays responsive while connecting.
 * Connect keeps its link in LinkNew and, on success, builds the tree node in Node, calls
 * ClassGlobal.doLinkSync and closes the dialog with OK. Test runs the same connection on a
 * separate ClassLink and only reports the result in a message box. An exception thrown during the
 * connect shows up as an error message box, and the dialog stays open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Newtonsoft.Json;
using callalio.explorer.windows.Classes;

namespace callalio.explorer.windows.Forms {
    public class FormLinkAdd : Form {

        /// <summary>
        /// Set only after a successful Connect: the link is its Tag, it uses the "server_ok" image
        /// and it has one placeholder child.
        /// </summary>
        public TreeNode Node;
        /// <summary>
        /// Replaced at the start of every Connect click, before the connection is tried, so it can
        /// hold a link whose connect failed.
        /// </summary>
        public ClassLink LinkNew;

        private System.ComponentModel.IContainer components = null;
        private TextBox Link;
        private Label label1;
        private Label label2;
        private TextBox Username;
        private Label label3;
        private TextBox Password;
        private Button doConnect;
        private Button doTest;
        private Label ConnectStatus;
        private Button doCancel;

        public FormLinkAdd() {
            InitializeComponent();
        }



        private void doConnect_Click(object sender, EventArgs e) {
            BackgroundWorker vWorker = new BackgroundWorker();

            LinkNew = new ClassLink();
            LinkNew.doAdd( this.Link.Text, this.Username.Text, this.Password.Text );

            vWorker.WorkerReportsProgress = true;
            vWorker.WorkerSupportsCancellation = true;
            // BackgroundWorker catches an exception from doConnect here and passes it to
            // RunWorkerCompleted as args.Error, so it is not rethrown on the UI thread.
            vWorker.DoWork += (object s, DoWorkEventArgs args) => {
                ClassLink dLink = args.Argument as ClassLink;

                ClassGlobal.doConnect( dLink );

                args.Result = dLink;
                return;
            };

            vWorker.ProgressChanged += ( object s, ProgressChangedEventArgs args ) => {
                return;
            };

            // Raised on the UI thread that started the worker, so it can show message boxes and
            // set DialogResult.
            vWorker.RunWorkerCompleted += ( object s, RunWorkerCompletedEventArgs args ) => {
                if ( args.Error != null ) {
                    MessageBox.Show( args.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                } else if ( args.Result is ClassLink ) {
                    ClassLink mRes = args.Result as ClassLink;
                    Node = new TreeNode();
                    Node.Text = mRes.name;
                    Node.Tag = mRes;
                    Node.ImageKey = "server_ok";

                    // The placeholder child gives the node an expand marker before any real
                    // children exist.
                    Node.Nodes.Add( "Loading..." );
                    Node.ExpandAll();

                    ClassGlobal.doLinkSync( mRes );

                    // Setting DialogResult closes the form when it was opened with ShowDialog.
                    DialogResult = DialogResult.OK;
                }
                return;
            };

            // The link goes to DoWork as args.Argument.
            vWorker.RunWorkerAsync( LinkNew );
        }

        private void doCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs a connection only as a check; nothing from it is kept in LinkNew or Node.
        /// </summary>
        private void doTest_Click(object sender, EventArgs e) {
            BackgroundWorker vWorker = new BackgroundWorker();
            ClassLink vData = new ClassLink();
            vData.doAdd( this.Link.Text, this.Username.Text, this.Password.Text );


            vWorker.DoWork += ( object s, DoWorkEventArgs args ) => {
                ClassLink dLink = args.Argument as ClassLink;

                ClassGlobal.doConnect( dLink );

                // The result only marks success; the completion handler checks for a bool.
                args.Result = true;
                return;
            };

            vWorker.RunWorkerCompleted += ( object s, RunWorkerCompletedEventArgs args ) => {
                if ( args.Error != null ) {
                    MessageBox.Show( args.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
                    return;
                } else if ( args.Result is bool ) {
                    MessageBox.Show( "Connected!!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
                return;
            };

            vWorker.RunWorkerAsync( vData );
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.Link = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.Username = new TextBox();
            this.label3 = new Label();
            this.Password = new TextBox();
            this.doConnect = new Button();
            this.doTest = new Button();
            this.ConnectStatus = new Label();
            this.doCancel = new Button();
            this.SuspendLayout();
            this.Link.Anchor = ( (AnchorStyles)( ( ( ( AnchorStyles.Top | AnchorStyles.Left ) 
            | AnchorStyles.Right ) ) ) );
            this.Link.Location = new System.Drawing.Point( 80, 19 );
            this.Link.Name = "Link";
            this.Link.Size = new System.Drawing.Size( 286, 20 );
            this.Link.TabIndex = 0;
            this.label1.Location = new System.Drawing.Point( 2, 22 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 72, 13 );
            this.label1.TabIndex = 1;
            this.label1.Text = "Link";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Location = new System.Drawing.Point( 2, 59 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 72, 13 );
            this.label2.TabIndex = 3;
            this.label2.Text = "User name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Username.Anchor = ( (AnchorStyles)( ( ( ( AnchorStyles.Top | AnchorStyles.Left )
            | AnchorStyles.Right ) ) ) );
            this.Username.Location = new System.Drawing.Point( 80, 56 );
            this.Username.Name = "Username";
            this.Username.Size = new System.Drawing.Size( 286, 20 );
            this.Username.TabIndex = 2;
            this.label3.Location = new System.Drawing.Point( 2, 85 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 72, 13 );
            this.label3.TabIndex = 5;
            this.label3.Text = "Password";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Password.Anchor = ( (AnchorStyles)( ( ( ( AnchorStyles.Top | AnchorStyles.Left )
            | AnchorStyles.Right ) ) ) );
            this.Password.Location = new System.Drawing.Point( 80, 82 );
            this.Password.Name = "Password";
            this.Password.Size = new System.Drawing.Size( 285, 20 );
            this.Password.TabIndex = 4;
            this.doConnect.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            this.doConnect.Location = new System.Drawing.Point( 209, 137 );
            this.doConnect.Name = "doConnect";
            this.doConnect.Size = new System.Drawing.Size( 75, 23 );
            this.doConnect.TabIndex = 6;
            this.doConnect.Text = "Connect";
            this.doConnect.UseVisualStyleBackColor = true;
            this.doConnect.Click += new System.EventHandler( this.doConnect_Click );
            this.doTest.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            this.doTest.Location = new System.Drawing.Point( 128, 137 );
            this.doTest.Name = "doTest";
            this.doTest.Size = new System.Drawing.Size( 75, 23 );
            this.doTest.TabIndex = 7;
            this.doTest.Text = "Test";
            this.doTest.UseVisualStyleBackColor = true;
            this.doTest.Click += new System.EventHandler( this.doTest_Click );
            this.ConnectStatus.Location = new System.Drawing.Point( 77, 112 );
            this.ConnectStatus.Name = "ConnectStatus";
            this.ConnectStatus.Size = new System.Drawing.Size( 288, 17 );
            this.ConnectStatus.TabIndex = 9;
            this.doCancel.Anchor = ( (AnchorStyles)( ( AnchorStyles.Bottom | AnchorStyles.Right ) ) );
            this.doCancel.Location = new System.Drawing.Point( 290, 137 );
            this.doCancel.Name = "doCancel";
            this.doCancel.Size = new System.Drawing.Size( 75, 23 );
            this.doCancel.TabIndex = 10;
            this.doCancel.Text = "cancel";
            this.doCancel.UseVisualStyleBackColor = true;
            this.doCancel.Click += new System.EventHandler( this.doCancel_Click );
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 378, 172 );
            this.Controls.Add( this.doCancel );
            this.Controls.Add( this.ConnectStatus );
            this.Controls.Add( this.doTest );
            this.Controls.Add( this.doConnect );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.Password );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.Username );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.Link );
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size( 380, 210 );
            this.Name = "FormLinkAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Add link...";
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion
    }
}
