/*
 * Hosts one ucDependency that fills the form. The TreeNode constructor resolves the node's table
 * and link through ClassGlobal and passes both to doRefresh once InitializeComponent has created
 * the control; the empty constructor leaves it unfilled.
 */
using System.Windows.Forms;
using callalio.explorer.windows.Classes;

namespace callalio.explorer.windows.Forms {
    /// <summary>
    /// View 360: the dependencies of the node's table.
    /// </summary>
    public class Form360 : Form {

        private System.ComponentModel.IContainer components = null;
        private ucDependency Dependency;

        public Form360() {
            InitializeComponent();
        }

        public Form360(TreeNode iNode) {
            InitializeComponent();
            this.Dependency.doRefresh(ClassGlobal.getTable(iNode), ClassGlobal.getLink(iNode));
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.Dependency = new ucDependency();
            this.SuspendLayout();
            // 
            // Dependency
            // 
            this.Dependency.Dock = DockStyle.Fill;
            this.Dependency.Name = "Dependency";
            this.Dependency.TabIndex = 0;
            // 
            // Form360
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(478, 396);
            this.Controls.Add(this.Dependency);
            this.Name = "Form360";
            this.Text = "View 360";
            this.ResumeLayout(false);

        }
    }
}
