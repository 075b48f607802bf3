/*
 * Edits stored view preferences in a modal dialog. The constructor fills the controls from the
 * application settings, and the Save button writes them back and closes the dialog with OK. Cancel
 * closes through the DialogResult set on its button and saves nothing.
 */
using System;
using System.Windows.Forms;

namespace callalio.explorer.windows.Forms
{
    public partial class FormSettings : Form
    {

        public FormSettings()
        {
            InitializeComponent();
            Ver.Text = string.Format("Versin {0}", Application.ProductVersion);
            // The controls must exist before LoadMe copies the stored values into them.
            LoadMe();
        }

        private void LoadMe() {
            cViewTreeView.Checked = global::callalio.explorer.windows.Properties.Settings.Default.ViewTreeView;
            cViewMenuLock.Checked = global::callalio.explorer.windows.Properties.Settings.Default.ViewMenuLock;
            cViewMinOnClose.Checked = global::callalio.explorer.windows.Properties.Settings.Default.ViewMinOnClose;
            cViewMode.Text = global::callalio.explorer.windows.Properties.Settings.Default.ViewMode;
        }

        private void SaveMe() {
            global::callalio.explorer.windows.Properties.Settings.Default.ViewTreeView = cViewTreeView.Checked;
            global::callalio.explorer.windows.Properties.Settings.Default.ViewMenuLock = cViewMenuLock.Checked;
            global::callalio.explorer.windows.Properties.Settings.Default.ViewMinOnClose = cViewMinOnClose.Checked;
            // The explorer type is stored lower-cased, so choosing "Tree" saves "tree".
            global::callalio.explorer.windows.Properties.Settings.Default.ViewMode = cViewMode.Text.ToLower();
            global::callalio.explorer.windows.Properties.Settings.Default.Save();
        }

        private void Action_Click(object sender, EventArgs e)
        {
            if (sender == doSave)
            {
                try
                {
                    SaveMe();
                    // OK is set only after a successful save; a failure shows the message and
                    // leaves the dialog open.
                    DialogResult = DialogResult.OK;
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
