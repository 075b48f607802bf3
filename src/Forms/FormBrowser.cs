/*
 * Shows one page of rows from a remote table in a read-only grid, next to a collapsible explorer
 * panel used to pick a server link and a table. Every action that needs data edits the shared
 * query state `GridCurrent` (table, offset, limit, filter) and hands it to the `DataBW` background
 * worker. The worker builds the request URL, shows any cached XML copy from the temp folder first,
 * then fetches fresh rows and rewrites that cache file. The progress and completion handlers run
 * on the UI thread and copy the result into the grid and the position label. Each start checks
 * `IsBusy` first, because a `BackgroundWorker` throws if started while running, so only one fetch
 * runs at a time; a once-per-second timer re-runs a filtered query when its refresh period has
 * passed.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;
using callalio.explorer.windows.Properties;

namespace callalio.explorer.windows.Forms
{
    public partial class FormBrowser : Form
    {
        /// <summary>
        /// The table being browsed; it may be null, and the table-properties action is skipped
        /// while it is.
        /// </summary>
        private ClassTable Table;
        /// <summary>
        /// The active server link, assigned only through `setLink`. The worker reads its `link` for
        /// the URL and its `sys_id` for the cache file name, so it must be set before any fetch
        /// starts.
        /// </summary>
        private ClassLink Server;
        /// <summary>
        /// Query state shared by paging, filtering, the timer and the worker. The progress and
        /// completion handlers replace it with the state the worker reports back.
        /// </summary>
        private ClassTable.DataFind GridCurrent;

        /// <summary>
        /// Starts with no server and no table. The toolbar is synced to the panel's current
        /// collapsed state, and the server button reads "SELECT" until a link is chosen.
        /// </summary>
        public FormBrowser()
        {
            this.InitializeComponent();
            this.InitializeDesign();

            this.ShowExplorer();
            doServer.Text = "SELECT";
        }

        /// <summary>
        /// Builds the window from an explorer tree node, choosing by the type of the node's `Tag`.
        /// A table node starts loading its first page at once and hides the explorer. A link node
        /// only connects and shows the explorer so a table can be picked. Any other tag leaves the
        /// form unconnected.
        /// </summary>
        public FormBrowser(TreeNode iValue)
        {
            this.InitializeComponent();
            this.InitializeDesign();

            if (iValue.Tag != null && iValue.Tag is ClassTable)
            {
                this.Table = iValue.Tag as ClassTable;
                // The link comes from the node's position in the tree, not from the table itself.
                this.setLink(ClassGlobal.getLink(iValue));

                this.Text = this.Table.name + " - browser";

                // First page: offset 0 and the saved page size. An empty `XmlFile` and null `Data`
                // mark that nothing is loaded yet.
                this.GridCurrent = new ClassTable.DataFind();
                this.GridCurrent.SiteRef = this.Table.name;
                this.GridCurrent.TableName = this.Table.name;
                this.GridCurrent.XmlFile = "";
                this.GridCurrent.Offset = 0;
                this.GridCurrent.Limit = Settings.Default.BrowersGridLimit;
                this.GridCurrent.Data = null;

                this.DataBW.RunWorkerAsync(this.GridCurrent);

                this.ShowExplorer(false);
            }

            if (iValue.Tag != null && iValue.Tag is ClassLink)
            {
                this.Table = null;
                this.setLink(ClassGlobal.getLink(iValue));

                // An empty query state is created so that a later explorer selection has an object
                // to fill in.
                this.GridCurrent = new ClassTable.DataFind();

                this.ShowExplorer(true);
            }
        }

        /// <summary>
        /// Opens directly on a given table and server. When either one is null, no link is set and
        /// no data is loaded, and only the toolbar sync below runs.
        /// </summary>
        public FormBrowser(ClassTable iTable, ClassLink iServer)
        {
            this.InitializeComponent();
            this.InitializeDesign();

            if (iTable != null && iServer != null)
            {
                this.Table = iTable;
                this.setLink(iServer);

                this.Text = this.Table.name + " - browser";

                this.GridCurrent = new ClassTable.DataFind();
                this.GridCurrent.SiteRef = this.Table.name;
                this.GridCurrent.TableName = this.Table.name;
                this.GridCurrent.XmlFile = "";
                this.GridCurrent.Offset = 0;
                this.GridCurrent.Limit = Settings.Default.BrowersGridLimit;
                this.GridCurrent.Data = null;

                this.DataBW.RunWorkerAsync(this.GridCurrent);

                // Collapsing the panel here, before `ShowExplorer()`, lets that call hide the find
                // box and button to match.
                this.splitContainer.Panel1Collapsed = true;
            }

            this.ShowExplorer();
        }

        #region Method
        /// <summary>
        /// Setup shared by all three constructors; it must run after `InitializeComponent`, because
        /// it fills controls created there.
        /// </summary>
        private void InitializeDesign()
        {
            // The menu bar shows if either setting asks for it. When it is locked, Alt cannot hide
            // it (see `FormBrowser_KeyDown`).
            this.menuStrip.Visible = Settings.Default.ViewMenuLock || Settings.Default.ViewMenuShow;

            // Adds one drop-down entry per known link under the server button. Each entry keeps
            // the node's `Tag`, and `Server_Click` only connects when that tag is a `ClassLink`.
            foreach (TreeNode tNode in ClassGlobal.doLinks())
            {
                ToolStripMenuItem tsmi = new ToolStripMenuItem();

                tsmi.Text = tNode.Text;
                tsmi.Tag  = tNode.Tag;
                tsmi.Click += Server_Click;

                this.doServer.DropDownItems.Add(tsmi);
            }

            this.Explorer.SelectionChange += OnSelectionChange;
        }

        /// <summary>
        /// Runs when a table is picked in the explorer. It resets the query to the first page of
        /// the new table with the saved page size. If a fetch is already running, no new fetch
        /// starts and nothing retries it later.
        /// </summary>
        private void OnSelectionChange(object sender, ucExplorer.SelectionChangeEventArgs e)
        {
            string tTitle = e.name;
            this.Table = e.Table;

            this.Text = tTitle + " - browser";

            // Unlike the constructors, which use the table name, `SiteRef` is set to the server
            // link here.
            this.GridCurrent.SiteRef = this.Server.link;
            this.GridCurrent.TableName = tTitle;
            this.GridCurrent.XmlFile = "";
            this.GridCurrent.Offset = 0;
            this.GridCurrent.Limit = Settings.Default.BrowersGridLimit;
            this.GridCurrent.Data = null;

            if (!this.DataBW.IsBusy)
            {
                this.DataBW.RunWorkerAsync(this.GridCurrent);
            }
        }

        /// <summary>
        /// Sets whether the explorer panel is shown, then syncs the toolbar. The find box and find
        /// button are visible only while the panel is open, because searching works on the explorer
        /// tree.
        /// </summary>
        private void ShowExplorer(bool iShow)
        {
            this.splitContainer.Panel1Collapsed = !iShow;
            this.doTreeView.Checked = !this.splitContainer.Panel1Collapsed;
            this.FindText.Visible = !this.splitContainer.Panel1Collapsed;
            this.doFind.Visible = !this.splitContainer.Panel1Collapsed;
        }

        /// <summary>
        /// Syncs only the toolbar toggle and the find controls to the panel's current state,
        /// without changing that state.
        /// </summary>
        private void ShowExplorer()
        {
            this.doTreeView.Checked = !this.splitContainer.Panel1Collapsed;
            this.FindText.Visible = !this.splitContainer.Panel1Collapsed;
            this.doFind.Visible = !this.splitContainer.Panel1Collapsed;
        }

        private void Server_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem && ( sender as ToolStripMenuItem ).Tag != null && ( sender as ToolStripMenuItem ).Tag is ClassLink)
            {
                this.setLink(( sender as ToolStripMenuItem ).Tag as ClassLink);
            }
        }

        /// <summary>
        /// Switches the form and its explorer to a link, or with null disconnects both. The server
        /// button's text and icon then show which of the two states is active.
        /// </summary>
        private void setLink(ClassLink iServer)
        {
            if (iServer != null)
            {
                this.Server = iServer;

                this.Explorer.setLink(this.Server);

                this.doServer.Text = this.Server.name;
                this.doServer.Image = Resources.earth_preferences;
            }
            else
            {
                this.Server = null;

                this.Explorer.setLink(null);

                this.doServer.Text = "Connect";
                this.doServer.Image = Resources.earth_connection;
            }
        }
        #endregion
        #region Action
        /// <summary>
        /// One handler serves most buttons and menu items. Each block compares `sender` with one
        /// control, so a click runs only the block for the control that raised it.
        /// </summary>
        private void Action_Click(object sender, EventArgs e)
        {
            if (sender == this.doFilterManage)
            {
                // The filter dialog starts from the current query. OK applies its filter and
                // refresh settings and reloads; Retry clears them all and reloads. Any other
                // result changes nothing.
                using (FormBrowserFilter tForm = new FormBrowserFilter())
                {
                    tForm.setFilter(this.GridCurrent);

                    switch (tForm.ShowDialog())
                    {
                        case DialogResult.OK:
                            this.GridCurrent.FilterSN = tForm.FilterSN;
                            this.GridCurrent.NotifyType = tForm.NotifyType;
                            this.GridCurrent.NotifyMsg = tForm.NotifyMsg;
                            this.GridCurrent.FilterName = tForm.FilterName;
                            this.GridCurrent.RefreshMin = tForm.RefreshMin;

                            // The filter button shows the filter's name and stays checked while a
                            // filter is applied; `DataTimer_Tick` later adds a countdown to this
                            // text.
                            this.doFilterManage.Text = this.GridCurrent.FilterName;
                            this.doFilterManage.Checked = true;

                            if (!this.DataBW.IsBusy)
                            {
                                this.DataBW.RunWorkerAsync(this.GridCurrent);
                            }
                            else
                            {
                                MessageBox.Show("Working...", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            break;

                        case DialogResult.Retry:
                            this.GridCurrent.FilterSN = string.Empty;
                            this.GridCurrent.NotifyType = 0;
                            this.GridCurrent.NotifyMsg = string.Empty;
                            this.GridCurrent.FilterName = string.Empty;
                            this.GridCurrent.RefreshMin = 0;

                            this.doFilterManage.Text = "";
                            this.doFilterManage.Checked = false;

                            if (!this.DataBW.IsBusy)
                            {
                                this.DataBW.RunWorkerAsync(this.GridCurrent);
                            }
                            else
                            {
                                MessageBox.Show("Working...", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                            break;
                    }
                }
            }

            if (sender == this.doTable)
            {
                if (this.Table != null)
                {
                    // Opened modeless and owned by this window, so several property windows can
                    // stay open alongside the grid.
                    FormTableProp tForm = new FormTableProp(this.Table, this.Server);

                    tForm.Show(this);
                }
            }

            if (sender == this.doDisconnect)
            {
                this.setLink(null);
            }

            /*********
             * MENU
             *********/
            if (sender == this.MenuPages)
            {
                this.doTreeView.Checked = !this.splitContainer.Panel1Collapsed;
            }

            /*********
             * MENU/GRID
             *********/

            if (sender == this.doViewColumns || sender == this.doMenuColumns)
            {
                using (FormBrowserColumns tForm = new FormBrowserColumns())
                {
                    tForm.setGrid(this.GridData);

                    // The column dialog changes the grid only when it returns Yes; any other
                    // result leaves the columns as they were.
                    if (tForm.ShowDialog() == DialogResult.Yes)
                    {
                        tForm.doApply(this.GridData);
                    }
                }
            }

            /*********
             * MENU/VIEW
             *********/
            if (sender == this.doTreeView || sender == this.doViewExplorer)
            {
                // Flips the panel and syncs the toolbar in the same way `ShowExplorer(bool)` does.
                this.splitContainer.Panel1Collapsed = !this.splitContainer.Panel1Collapsed;
                this.doTreeView.Checked = !this.splitContainer.Panel1Collapsed;
                this.FindText.Visible   = !this.splitContainer.Panel1Collapsed;
                this.doFind.Visible     = !this.splitContainer.Panel1Collapsed;
            }

            /*********
             * GRID ACTION
             *********/
            if (sender == this.doRefresh)
            {
                if (!this.DataBW.IsBusy)
                {
                    this.DataBW.RunWorkerAsync(this.GridCurrent);
                }
                else
                {
                    MessageBox.Show("Working...", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            if (sender == this.doFind)
            {
                FindText.Focus();
            }

            if (sender == this.doFindClear)
            {
                FindText.Clear();
                FindText.Focus();
            }

            if (sender == this.doFindPasteGo)
            {
                FindText.Text = Clipboard.GetText();
                FindText.Focus();
            }

            if (sender == this.doGridNext)
            {
                // The next page starts one page further on, e.g. offset 50 with limit 50 gives 50
                // + 50 = 100. If the sum overflows `int` it becomes negative, and the check below
                // then does nothing.
                int tOffset = this.GridCurrent.Offset + this.GridCurrent.Limit;

                if (0 <= tOffset)
                {
                    // When the loaded page holds fewer rows than the limit (e.g. 30 of 50), it was
                    // probably the last page, so the user must confirm before moving on.
                    if (this.GridCurrent.Data != null && this.GridCurrent.Data.Rows.Count < this.GridCurrent.Limit)
                    {
                        if (MessageBox.Show("You are at the end, countinue anyway?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    ClassTable.DataFind tControl = this.GridCurrent;
                    tControl.Offset = tOffset;

                    // While a fetch is running, the click starts nothing, with no message.
                    if (!this.DataBW.IsBusy)
                    {
                        this.DataBW.RunWorkerAsync(tControl);
                    }
                }
            }

            if (sender == this.doGridPrev)
            {
                // There is no partial step back: offset 20 with limit 50 gives -30, which is
                // rejected, so the view does not jump to 0.
                int tOffset = this.GridCurrent.Offset - this.GridCurrent.Limit;

                if (0 <= tOffset)
                {
                    ClassTable.DataFind tControl = this.GridCurrent;
                    tControl.Offset = tOffset;

                    if (!this.DataBW.IsBusy)
                    {
                        this.DataBW.RunWorkerAsync(tControl);
                    }
                }
            }

            if (sender == this.doCopyGridSel && 0 < this.GridData.SelectedCells.Count)
            {
                string tInfo = "";

                // Joins the selected values in the order of `SelectedCells`. Every value is
                // followed by a tab, and a `\r` is added whenever the next cell is in a different
                // row, so row breaks follow that order rather than the on-screen order.
                for (int i = 0; i < this.GridData.SelectedCells.Count; i++)
                {
                    tInfo += this.GridData.SelectedCells[i].Value.ToString() + "\t";

                    if (i < this.GridData.SelectedCells.Count - 1 && this.GridData.SelectedCells[i].RowIndex != this.GridData.SelectedCells[i + 1].RowIndex)
                    {
                        tInfo += "\r";
                    }
                }

                Clipboard.SetText(tInfo);
            }

            // The column's data name was placed in the item's `Tag` by `GridMenu_Opening` just
            // before the menu opened.
            if (sender == this.doCopyGridColumnId && this.doCopyGridColumnId.Tag != null)
            {
                Clipboard.SetText(this.doCopyGridColumnId.Tag.ToString());
            }

            if (sender == this.doGridExpotAs || sender == this.doExportAs)
            {
                if (this.exportFileDialog.ShowDialog() == DialogResult.OK)
                {
                    using (DataSet tDataSetFile = new DataSet())
                    {
                        // The table is copied because a `DataTable` can belong to only one
                        // `DataSet`; adding a copy leaves the grid's table untouched.
                        tDataSetFile.Tables.Add(this.GridCurrent.Data.Copy());
                        tDataSetFile.WriteXml(this.exportFileDialog.FileName);
                    }
                }
            }

            if (sender == this.doClose)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Ticks the checkmarks in a drop-down menu just before it opens, so they match the current
        /// settings.
        /// </summary>
        private void Action_DropDownOpening(object sender, EventArgs e)
        {
            if (sender == this.doConfigMenu)
            {
                this.doTreeView.Checked = !this.splitContainer.Panel1Collapsed;
                this.toolStripMenuItem10.Checked = false;
                this.toolStripMenuItem9.Checked = false;
                this.toolStripMenuItem3.Checked = false;
                this.toolStripMenuItem4.Checked = false;
                this.toolStripMenuItem5.Checked = false;
                this.doGridIPPCustom.Checked = false;

                // The saved page size selects the matching "rows" item. Any size not offered in
                // the menu, e.g. 25, ticks "Custom..." instead.
                switch (Settings.Default.BrowersGridLimit)
                {
                    case 1:
                        this.toolStripMenuItem10.Checked = true;
                        break;
                    case 10:
                        this.toolStripMenuItem9.Checked = true;
                        break;
                    case 50:
                        this.toolStripMenuItem3.Checked = true;
                        break;
                    case 100:
                        this.toolStripMenuItem4.Checked = true;
                        break;
                    case 1000:
                        this.toolStripMenuItem5.Checked = true;
                        break;
                    default:
                        this.doGridIPPCustom.Checked = true;
                        break;
                }
            }
            

            // Same selection as above, for the Grid menu's items-per-page submenu.
            if (sender == this.MenuPages)
            {
                this.doMenuIPP1.Checked = false;
                this.doMenuIPP10.Checked = false;
                this.doMenuIPP50.Checked = false;
                this.doMenuIPP100.Checked = false;
                this.doMenuIPP1000.Checked = false;
                this.doMenuIPPCustom.Checked = false;

                switch (Settings.Default.BrowersGridLimit)
                {
                    case 1:
                        this.doMenuIPP1.Checked = true;
                        break;
                    case 10:
                        this.doMenuIPP10.Checked = true;
                        break;
                    case 50:
                        this.doMenuIPP50.Checked = true;
                        break;
                    case 100:
                        this.doMenuIPP100.Checked = true;
                        break;
                    case 1000:
                        this.doMenuIPP1000.Checked = true;
                        break;
                    default:
                        this.doMenuIPPCustom.Checked = true;
                        break;
                }
            }

            if (sender == this.MenuView)
            {
                this.doViewExplorer.Checked = !this.splitContainer.Panel1Collapsed;
            }
        }
        #endregion

        /// <summary>
        /// Runs on a worker thread and touches no controls; screen updates go through
        /// `ReportProgress`. The progress value chooses what the UI thread does: 0 marks loading
        /// and 1 shows the table name. Value 50 shows cached rows before the fresh fetch ends.
        /// </summary>
        private void DataBW_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is ClassTable.DataFind)
            {
                this.DataBW.ReportProgress(0);

                ClassTable.DataFind tControl = (ClassTable.DataFind)e.Argument;
                this.DataBW.ReportProgress(1, tControl);

                // The page is chosen by the URL template setting, which is filled with the server
                // link, table name, limit and offset as arguments 0 to 3.
                string tUrlWeb = string.Format(Settings.Default.BrowersUserTemplate, this.Server.link, tControl.TableName, tControl.Limit, tControl.Offset);

                // FILTER
                if (tControl.FilterSN != null && !string.IsNullOrEmpty(tControl.FilterSN))
                {
                    // The filter text is appended to the URL as-is, with no encoding applied here.
                    tUrlWeb += string.Format("&sysparm_query={0}", tControl.FilterSN);
                }

                // The cache file is keyed by server, table, limit and offset, plus the hash of the
                // full URL. Two filters on the same page therefore use different files.
                tControl.XmlFile = string.Format("{0}-{1}-{2}-{3}-{4}.xml", this.Server.sys_id, tControl.TableName, tControl.Limit, tControl.Offset, tUrlWeb.GetHashCode());
                string tXmlPath = Path.GetTempPath() + tControl.XmlFile;

                this.DataBW.ReportProgress(60);

                // Take from cache
                if (File.Exists(tXmlPath))
                {
                    // A cached copy from an earlier fetch is shown at once through progress value
                    // 50. The web fetch below still runs, so the cache only makes the first
                    // display faster.
                    using (DataSet tDataSetFile = new DataSet())
                    {
                        tDataSetFile.ReadXml(tXmlPath);

                        if (0 < tDataSetFile.Tables.Count)
                        {
                            // The table is copied so that it stays usable after the `using` block
                            // disposes the data set it came from.
                            tControl.Data = tDataSetFile.Tables[0].Copy();
                            this.DataBW.ReportProgress(50, tControl);
                        }
                    }
                }

                // Take from web
                tControl.Data = ClassGlobal.getWebTable(this.Server, tUrlWeb);

                // Stores the fresh rows for the next cache read, overwriting any older file at the
                // same path.
                using (DataSet tDataSetFile = new DataSet())
                {
                    tDataSetFile.Tables.Add(tControl.Data.Copy());
                    tDataSetFile.WriteXml(tXmlPath);
                }

                // The completion handler receives the filled query state through `e.Result`.
                e.Result = tControl;
            }
        }

        /// <summary>
        /// Runs on the UI thread for each `ReportProgress` call made by the worker.
        /// </summary>
        private void DataBW_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            switch (e.ProgressPercentage)
            {
                case 0:
                    // Positions are shown 1-based; offset 0 shows "1 loading...". Paging stays
                    // disabled until the fetch completes.
                    this.GridPos.Text = string.Format("{0} loading...", this.GridCurrent.Offset + 1);
                    this.doRefresh.Image = Resources.icon_loading_small;
                    this.doGridPrev.Enabled = false;
                    this.doGridNext.Enabled = false;
                    break;

                case 1:
                    if (e.UserState is ClassTable.DataFind)
                    {
                        this.doTable.Text = ( (ClassTable.DataFind)e.UserState ).TableName;
                    }
                    break;

                case 50:
                    // Shows the cached rows while the web fetch continues; offset 100 with 50
                    // cached rows reads "101-150 loading...".
                    this.GridCurrent = (ClassTable.DataFind)e.UserState;
                    this.GridData.DataSource = this.GridCurrent.Data;

                    this.GridPos.Text = string.Format("{0}-{1} loading...", this.GridCurrent.Offset + 1, this.GridCurrent.Offset + this.GridCurrent.Data.Rows.Count);
                    break;
            }
        }

        /// <summary>
        /// Restores the toolbar whether or not the fetch failed. Any exception thrown in
        /// `DataBW_DoWork` arrives here as `e.Error`.
        /// </summary>
        private void DataBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.doRefresh.Image = Resources.refresh;
            this.doGridPrev.Enabled = true;
            this.doGridNext.Enabled = true;

            if (e.Error != null)
            {
                this.GridPos.Text = string.Format("ERROR: {0}", e.Error.Message);
                MessageBox.Show(e.Error.Message, "Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (e.Result != null && e.Result is ClassTable.DataFind)
                {
                    this.GridCurrent = (ClassTable.DataFind)e.Result;
                    this.GridData.DataSource = this.GridCurrent.Data;

                    // This time is what `DataTimer_Tick` counts the next automatic refresh from.
                    this.GridCurrent.RefreshLast = DateTime.Now;

                    // Back is enabled only past the first page. Next stays enabled, and
                    // `Action_Click` asks for confirmation when the page looks like the last.
                    this.doGridPrev.Enabled = 0 < this.GridCurrent.Offset;

                    if (this.GridCurrent.Data.Rows.Count == 0)
                    {
                        // An empty page shows the position it would start at, e.g. "101 NO
                        // RECORDS" for offset 100.
                        this.GridPos.Text = string.Format("{0} NO RECORDS", this.GridCurrent.Offset + 1);
                    }
                    else
                    {
                        this.GridPos.Text = string.Format("{0}-{1}", this.GridCurrent.Offset + 1, this.GridCurrent.Offset + this.GridCurrent.Data.Rows.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Handles both resizing and showing the explorer panel (both are wired in the designer).
        /// It stretches the find box so that it and its two neighbouring buttons together span the
        /// panel's width.
        /// </summary>
        private void splitContainer_Panel1_Resize(object sender, EventArgs e)
        {
            try
            {
                this.FindText.AutoSize = false;

                // With the designer sizes, 245 - (23 + 32) leaves 190 pixels for the box.
                int tWidth = this.splitContainer.Panel1.Width - (doTreeView.Width + doFind.Width);
                // Mono lays a hosted box out at its preferred size, the width of its text, so the
                // width is also given as the box's minimum.
                this.FindText.TextBox.MinimumSize = new System.Drawing.Size(tWidth, 0);
                this.FindText.Size = new System.Drawing.Size(tWidth, 25);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// `KeyPreview` is on, so the form sees keys before the focused control does.
        /// </summary>
        private void FormBrowser_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed while Alt is held toggles the menu bar, unless the lock setting
            // keeps it visible.
            if (e.Alt)
            {
                if (!Settings.Default.ViewMenuLock)
                {
                    this.menuStrip.Visible = !this.menuStrip.Visible;
                }
            }

            if (e.Control)
            {
                // Ctrl+F opens the explorer if it is hidden, because the find box exists only
                // there, then selects the box's text so the next typing replaces it.
                if (e.KeyCode == Keys.F)
                {
                    if (this.splitContainer.Panel1Collapsed)
                    {
                        this.splitContainer.Panel1Collapsed = false;

                        this.doTreeView.Checked = !this.splitContainer.Panel1Collapsed;
                        this.FindText.Visible = !this.splitContainer.Panel1Collapsed;
                        this.doFind.Visible = !this.splitContainer.Panel1Collapsed;
                    }

                    FindText.Focus();
                    FindText.SelectAll();
                }
            }
        }

        /// <summary>
        /// Handles every "rows" item in both menus; each item's `Tag` holds its page size. The tag
        /// -1 belongs to "Custom..." and changes nothing here.
        /// </summary>
        private void GridIPP(object sender, EventArgs e)
        {
            int tIPPValue = 0;

            if (sender is ToolStripMenuItem && int.TryParse(((ToolStripMenuItem)sender).Tag.ToString(), out tIPPValue))
            {
                if (tIPPValue != -1)
                {
                    // The new size is saved, so it also becomes the default for windows opened
                    // later.
                    Settings.Default.BrowersGridLimit = tIPPValue;
                    Settings.Default.Save();

                    if (!this.DataBW.IsBusy)
                    {
                        // The view goes back to the first page, because the old offset may not
                        // line up with the new page size.
                        this.GridCurrent.Limit = Settings.Default.BrowersGridLimit;
                        this.GridCurrent.Offset = 0;
                        this.DataBW.RunWorkerAsync(this.GridCurrent);
                    }
                    else
                    {
                        MessageBox.Show("Working...", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the column's data name in the query state as `OrderName`.
        /// </summary>
        private void GridData_ColumnSortModeChanged(object sender, DataGridViewColumnEventArgs e)
        {
            ClassTable.DataFind tControl = this.GridCurrent;
            tControl.OrderName = e.Column.DataPropertyName;
        }

        /// <summary>
        /// Fires every second and handles only queries that have a named filter and a positive
        /// refresh period. The filter button's text shows the time left until the next reload.
        /// </summary>
        private void DataTimer_Tick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.GridCurrent.FilterName) && 0 < this.GridCurrent.RefreshMin)
            {
                TimeSpan tSpanRefresh = DateTime.Now - this.GridCurrent.RefreshLast;

                // When the period has passed, a reload starts if the worker is idle. `RefreshLast`
                // changes only on completion, so this branch repeats on each tick until the reload
                // finishes.
                if (this.GridCurrent.RefreshMin <= tSpanRefresh.TotalMinutes)
                {
                    this.doFilterManage.Text = string.Format("{0} [{1}:00]", this.GridCurrent.FilterName, this.GridCurrent.RefreshMin);

                    if (!this.DataBW.IsBusy)
                    {
                        this.DataBW.RunWorkerAsync(this.GridCurrent);
                    }
                }
                else
                {
                    TimeSpan tSpanLeft = this.GridCurrent.RefreshLast.AddMinutes(this.GridCurrent.RefreshMin) - DateTime.Now;
                    if (0 < tSpanRefresh.Seconds)
                    {
                        // Counts down within the current minute; with 5 minutes set and 1:20
                        // elapsed it shows 5 - 1 - 1 = 3 and 60 - 20 = 40, so "[3:40]".
                        this.doFilterManage.Text = string.Format("{0} [{1}:{2:00}]", this.GridCurrent.FilterName, this.GridCurrent.RefreshMin - 1 - tSpanRefresh.Minutes, 60 - tSpanRefresh.Seconds);
                    }
                    else
                    {
                        // With whole minutes elapsed, e.g. 2:00 of 5, it shows "[3:00]".
                        this.doFilterManage.Text = string.Format("{0} [{1}:00]", this.GridCurrent.FilterName, this.GridCurrent.RefreshMin - tSpanRefresh.Minutes);
                    }
                }
            }
        }

        /// <summary>
        /// Relabels the grid's context menu for the first selected cell's column. With no
        /// selection, both column items are disabled and read "Copy ...".
        /// </summary>
        private void GridMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (0 < this.GridData.SelectedCells.Count)
            {
                int tId = this.GridData.SelectedCells[0].ColumnIndex;

                this.doCopyGridColumnId.Text = "Copy " + this.GridData.Columns[tId].DataPropertyName;
                // Kept in `Tag` so the copy action in `Action_Click` can read the name later,
                // after the menu has closed.
                this.doCopyGridColumnId.Tag = this.GridData.Columns[tId].DataPropertyName;
                this.doCopyGridColumnId.Enabled = true;
                
                this.doCopyGridColumnName.Text = "Copy " + this.GridData.Columns[tId].HeaderText;
                this.doCopyGridColumnName.Enabled = true;
            }
            else
            {
                this.doCopyGridColumnId.Text = "Copy ...";
                this.doCopyGridColumnId.Enabled = false;

                this.doCopyGridColumnName.Text = "Copy ...";
                this.doCopyGridColumnName.Enabled = false;
            }
        }

        /// <summary>
        /// Syncs the checkmark with the saved setting, which `Find_Click` toggles.
        /// </summary>
        private void doFind_DropDownOpening(object sender, EventArgs e)
        {
            this.doFindActive.Checked = Settings.Default.FindActive;
        }

        /// <summary>
        /// Searches the explorer on every keystroke only while active finding is switched on;
        /// otherwise searches wait for Enter or the find button.
        /// </summary>
        private void Find_TextChanged(object sender, EventArgs e)
        {
            if (Settings.Default.FindActive)
            {
                this.Explorer.setFind(this.FindText.Text);
            }
        }

        private void FindText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search. An empty box clears the explorer's search instead of
            // searching for nothing.
            if (e.KeyChar == '\r')
            {
                if (String.IsNullOrEmpty(this.FindText.Text))
                {
                    this.FindText.Focus();
                    this.Explorer.clearFind();
                }
                else
                {
                    this.Explorer.setFind(this.FindText.Text);
                }
            }
        }

        /// <summary>
        /// The main part of the find split button. It searches for the typed text, or just focuses
        /// the box when it is empty.
        /// </summary>
        private void doFind_ButtonClick(object sender, EventArgs e)
        {
            if (sender == this.doFind)
            {
                if (String.IsNullOrEmpty(this.FindText.Text))
                {
                    this.FindText.Focus();
                }
                else
                {
                    this.Explorer.setFind(this.FindText.Text);
                }
            }
        }

        /// <summary>
        /// Handles the find drop-down items. Clearing also resets the explorer search, and pasting
        /// replaces the box's text with the clipboard and searches for it at once.
        /// </summary>
        private void Find_Click(object sender, EventArgs e)
        {
            if (sender == this.doFindClear)
            {
                FindText.Clear();
                FindText.Focus();

                this.Explorer.clearFind();
            }

            if (sender == this.doFindPasteGo)
            {
                FindText.Text = Clipboard.GetText();

                this.Explorer.setFind(this.FindText.Text);
            }

            if (sender == this.doFindActive)
            {
                // Flips live search and saves it, so the choice applies to other browser windows
                // as well.
                Settings.Default.FindActive = !Settings.Default.FindActive;
                Settings.Default.Save();
            }
        }

    }
}
