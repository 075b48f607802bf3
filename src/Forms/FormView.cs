/*
 * Shows one record from a server connection as two grouped lists, one of its field values and one
 * of the row that getRowOfName returns for its kind, and lets a column named script be edited in
 * its own tab and saved. doLoadIt first fills the lists from the row already held, then a
 * BackgroundWorker refetches it and the completion handler rebuilds everything on the UI thread.
 * doSaveIt gathers the script tabs into a JSON object, sends it with setWebRow and rebuilds from
 * the returned row. Title prefixes mark state: "* " for unsaved edits, "! " for a failed call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;
using Newtonsoft.Json;

namespace callalio.explorer.windows.Forms {
    public partial class FormView : Form {
        /// <summary>
        /// Record being shown; its row is replaced after each successful fetch or save.
        /// </summary>
        private ClassItem       Item;
        private ClassLink       Server;
        /// <summary>
        /// Row describing Item.kind, read once per doLoadIt call; the background fetch does not
        /// refresh it.
        /// </summary>
        private DataRow         TableMeta;

        /// <summary>
        /// Builds the controls only; Item and Server stay null and nothing is loaded.
        /// </summary>
        public FormView() {
            InitializeComponent();
        }

        /// <summary>
        /// Sizes the value columns, then loads only when both arguments are given; with either null
        /// the lists stay empty.
        /// </summary>
        public FormView(ClassItem iItem, ClassLink iServer) {
            InitializeComponent();
            InitializeDesign();

            if (iItem != null && iServer != null) {
                Item = iItem;
                Server = iServer;
                doLoadIt(true);
            }
        }

        /// <summary>
        /// Calls both resize handlers once so the Value and Config columns fill the list width
        /// before any Resize event.
        /// </summary>
        private void InitializeDesign() {
            //  Initialize Custom Attributes
            ListValues_Resize(ListValues, null);
            ListMeta_Resize(ListMeta, null);
        }

        /// <summary>
        /// Rebuilds the meta list from TableMeta, one row per column, showing its name and value.
        /// </summary>
        private void setMeta() {
            ListMeta.BeginUpdate();
            ListMeta.Items.Clear();
            // This drops the User/Internal/System groups set up in the designer; the three added
            // next are looked up by key below.
            ListMeta.Groups.Clear();

                ListMeta.Groups.Add("def", "Default");
                ListMeta.Groups.Add("sys", "System");
                ListMeta.Groups.Add("access", "Access");

            tpMeta.Text     = Item.kind;
           
            // With no meta row the list stays empty but still gets its groups.
            if (TableMeta != null && TableMeta.Table != null) {
                foreach(DataColumn mColumn in TableMeta.Table.Columns)  {
                    ListViewItem mItem = new ListViewItem();
                    mItem.Text = mColumn.ColumnName;
                    mItem.ToolTipText = mColumn.ColumnName + ": " + TableMeta[mColumn.ColumnName].ToString();
                    mItem.SubItems.Add(TableMeta[mColumn.ColumnName].ToString());
                    
                    // Grouping is by substring, checked in this order: sys_access contains sys and
                    // goes to System, access_level goes to Access, name goes to Default. IndexOf
                    // here is case-sensitive.
                    if (0 <= mColumn.ColumnName.IndexOf("sys"))  {
                        ListMeta.Groups["sys"].Items.Add(mItem);
                    }   else if (0 <= mColumn.ColumnName.IndexOf("access"))  {
                        ListMeta.Groups["access"].Items.Add(mItem);
                    }   else {
                        ListMeta.Groups["def"].Items.Add(mItem);
                    }
                    
                    // Adding to the list after the group is assigned is what shows the item under
                    // that group's header.
                    ListMeta.Items.Add(mItem);
                }
            }

            ListMeta.EndUpdate();
        }

        /// <summary>
        /// If a tab's caption already equals the column name, its editor gets the new text;
        /// otherwise a new tab with a fresh editor is inserted.
        /// </summary>
        private bool setScript(DataColumn iColumn, string iScript) {
            bool bResult = false;

            //  check if track that we have it
            foreach (TabPage mPage in this.tabControl1.TabPages) {
                // The matching page's first control is taken to be a ucScript, as this method
                // creates it.
                if (mPage.Text == iColumn.ColumnName) {
                    (mPage.Controls[0] as ucScript).setText(iScript);
                    bResult = true;
                }
            }

            //  add the tabPage
            if (!bResult) {
                // Inserting at index 0 puts the tab before values and meta, so TabPages[0] below
                // is this new page.
                this.tabControl1.TabPages.Insert(0, iColumn.ColumnName);

                ucScript mScript = new ucScript();
                    mScript.setText(Item.row[iColumn.ColumnName].ToString());
                    mScript.showResult(false);
                    mScript.Dock    = DockStyle.Fill;
                    mScript.Tag     = iColumn;
                    mScript.ChangeEvent += new ucScript.ChangeEventHandler(this.OnChangeEvent);

                // doSaveIt collects only pages whose Tag is a DataColumn and whose first control
                // is a ucScript, so both lines are needed for the edit to be saved.
                this.tabControl1.TabPages[0].Tag   = iColumn;
                this.tabControl1.TabPages[0].Controls.Add(mScript);
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the values list from Item.row with the same grouping as setMeta, and opens or
        /// updates an editor tab for a script column.
        /// </summary>
        private void setValues() {
            ListValues.BeginUpdate();
            ListValues.Items.Clear();
            ListValues.Groups.Clear();

                ListValues.Groups.Add("def", "Default");
                ListValues.Groups.Add("sys", "System");
                ListValues.Groups.Add("access", "Access");

            foreach(DataColumn mColumn in Item.row.Table.Columns)  {
                ListViewItem mItem = new ListViewItem();
                    mItem.Text = mColumn.ColumnName;
                    mItem.ToolTipText = mColumn.ColumnName + ": " + Item.row[mColumn.ColumnName].ToString();
                    mItem.SubItems.Add(Item.row[mColumn.ColumnName].ToString());

                if (0 <= mColumn.ColumnName.IndexOf("sys"))  {
                    ListValues.Groups["sys"].Items.Add(mItem);
                }   else if (0 <= mColumn.ColumnName.IndexOf("access"))  {
                    ListValues.Groups["access"].Items.Add(mItem);
                }   else {
                    ListValues.Groups["def"].Items.Add(mItem);
                }
                // Add to list
                ListValues.Items.Add(mItem);

                //  Check if it find a value
                switch(mColumn.ColumnName.ToLower()) {
                    // The name is lower-cased first, so Script or SCRIPT also gets a tab; on a
                    // reload the existing tab's text is overwritten with the row's value.
                    case "script":
                        setScript(mColumn,Item.row[mColumn.ColumnName].ToString());
                        break;
                }
            }

            ListValues.EndUpdate();
        }

        /// <summary>
        /// Fills the form from the held row at once, then, when iForce is set, refetches the row in
        /// the background and fills it again.
        /// </summary>
        private void doLoadIt(Boolean iForce = true) {
            //  validate meta
            this.Cursor = Cursors.AppStarting;
            this.Text   = Item.name;
            ItemName.Text = Item.name;
            TableMeta = Server.getRowOfName(Item.kind);
            setMeta();
            setValues();

            // With iForce false only the immediate fill happens. The catch sees only errors in
            // setting up and starting the worker; errors inside the fetch reach args.Error.
            if (iForce) {
                try {
                    BackgroundWorker mBack = new BackgroundWorker();
                    doRefresh.Image = Properties.Resources.icon_loading_small;
                    doSave.Enabled  = false;
                    // Lets the loading icon and disabled Save button paint before the worker
                    // starts.
                    Application.DoEvents();

                    // Runs off the UI thread; the URL is the server link, /api/now/table/, the
                    // kind and the record's sys_id. If getWebRow throws, Item.row keeps its old
                    // value.
                    mBack.DoWork += (object s, DoWorkEventArgs args) => {
                        string fURL = string.Format("{0}/api/now/table/{1}/{2}", Server.link, Item.kind, Item.sys_id);

                        Item.row = ClassGlobal.getWebRow(Server, fURL);
                    };

                    // Raised back on the UI thread, so controls can be touched; the lists are
                    // rebuilt even after an error, from whatever row Item holds.
                    mBack.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs args) => {
                        this.Cursor = Cursors.Default;
                        {
                            setMeta();
                            setValues();
                        }
                        doRefresh.Image = Properties.Resources.refresh;
                        doSave.Image    = Properties.Resources.disk_blue;
                        doSave.Enabled  = true;
                        this.Text       = Item.name;

                        // As for a save, a failed fetch marks the title and shows the error.
                        if (args.Error != null) {
                            this.Text       = "! " + Item.name;
                            MessageBox.Show(args.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    };

                    mBack.RunWorkerAsync();
                } catch (Exception x) {
                    MessageBox.Show(x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sends the text of every script editor tab as one JSON object and shows the row the
        /// server returns.
        /// </summary>
        private void doSaveIt() {
            //  validate meta
            this.Cursor       = Cursors.AppStarting;
            {
                BackgroundWorker mBack = new BackgroundWorker();
                doSave.Image    = Properties.Resources.disk_blue_information;
                doSave.Enabled  = false;
                doRefresh.Image = Properties.Resources.icon_loading_small;

                string fURL     = string.Format("{0}/api/now/table/{1}/{2}", Server.link, Item.kind, Item.sys_id);
                string fUpdate  = string.Empty;

                foreach (TabPage mPage in this.tabControl1.TabPages) {
                    if (mPage.Tag != null && mPage.Tag is DataColumn && 0 < mPage.Controls.Count && mPage.Controls[0] is ucScript) {
                        string pData = (mPage.Controls[0] as ucScript).getText();
                        // JsonConvert.ToString quotes and escapes the text, so an editor holding
                        // a"b becomes "a\"b".
                        string pText = Newtonsoft.Json.JsonConvert.ToString(pData);

                        // Pairs are joined with commas; one tab named script yields "script":"..."
                        // and fData below wraps it as { "script":"..." }.
                        fUpdate  = fUpdate + (string.IsNullOrEmpty(fUpdate) ? "" : ",") + "\"" + (mPage.Tag as DataColumn).ColumnName  + "\":" + pText;
                    }
                }

                // With no editor tabs the busy state set above is undone and no request is made.
                if (string.IsNullOrEmpty(fUpdate))  {
                    this.Cursor     = Cursors.Default;
                    doSave.Enabled  = true;
                    doRefresh.Image = Properties.Resources.refresh;
                    MessageBox.Show("Empty!");
                    return;
                }

                string fData    = "{ " + fUpdate + " }";
                Application.DoEvents();

                mBack.DoWork += (object s, DoWorkEventArgs args) => {
                    // Item.row is replaced only if setWebRow returns; a thrown error leaves the
                    // old row for the completion handler.
                    Item.row = ClassGlobal.setWebRow(Server, fURL, fData);
                };

                mBack.RunWorkerCompleted += (object s, RunWorkerCompletedEventArgs args) => {
                    this.Cursor = Cursors.Default;
                    {
                        setMeta();
                        setValues();
                    }
                    // The ok icon is set first and swapped for the error icon below when the call
                    // failed; resetting Text also clears a "* " mark.
                    doSave.Image    = Properties.Resources.disk_blue_ok;
                    doSave.Enabled  = true;
                    doRefresh.Image = Properties.Resources.refresh;
                    this.Text       = Item.name;

                    if (args.Error != null) {
                        doSave.Image    = Properties.Resources.disk_blue_error;
                        this.Text       = "! " + Item.name;
                        MessageBox.Show(args.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                };

                mBack.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Stretches the Value column to the rest of the list width less 20 pixels: at width 544
        /// with Field at 169 it gets 544 - 189 = 355.
        /// </summary>
        private void ListValues_Resize(object sender, EventArgs e) {
            ListValues.Columns[1].Width = ListValues.Width - (ListValues.Columns[0].Width + 20);
        }

        private void ListMeta_Resize(object sender, EventArgs e) {
            ListMeta.Columns[1].Width = ListMeta.Width - (ListMeta.Columns[0].Width + 20);
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these shortcuts work whichever control has focus;
        /// Ctrl+R does a full reload with a fetch.
        /// </summary>
        private void FormView_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control && e.KeyCode == Keys.S) {
                doSaveIt();
            }
            if (e.Control && e.KeyCode == Keys.R) {
                doLoadIt();
            }
        }

        /// <summary>
        /// Marks unsaved edits from any script editor; a later load or save completion resets the
        /// title and Save icon.
        /// </summary>
        private void OnChangeEvent(object sender, ucScript.ChangeEventArgs e){
            doSave.Image    = Properties.Resources.disk_blue_information;
            this.Text       = "* " + Item.name;
        }

        /// <summary>
        /// One handler for the menu items and buttons, told apart by comparing sender; the copy
        /// items read sys_id and name from the current row.
        /// </summary>
        private void Action_Click(object sender, EventArgs e) {
            if (sender == MenuCopyId) {
                Clipboard.SetText(Item.row["sys_id"].ToString());
            }
            if (sender == MenuCopyName) {
                Clipboard.SetText(Item.row["name"].ToString());
            }
            if (sender == doRefresh || sender == MenuRefresh) {
                doLoadIt();
            }
            if (sender == doSave    || sender == MenuSave) {
                doSaveIt();
            }
            if (sender == doCancel) {
                this.Close();
            }
        }

        private void Action_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e){
            // The address is the server link, then the kind with .do appended, then the record's
            // sys_id as a query value.
            ClassGlobal.doOpenURL(string.Format("{0}/{1}.do?sys_id={2}", Server.link, Item.kind, Item.sys_id));
            
        }
    }
}
