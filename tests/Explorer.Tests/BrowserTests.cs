/*
 * Drives the data browser window end to end against an instance holding twelve incident records.
 * It covers paging, a saved filter with timed reload, column visibility, clipboard copy, XML
 * export, and the embedded explorer panel with server pick, find and disconnect. Each browser test
 * starts from Incidents, which opens the browser from the explorer tree and waits for its first
 * page. Incidents expects exactly one open FormBrowser, so every test closes its browser before it
 * ends. A test that changes the shared page-size setting puts it back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;
using callalio.explorer.windows.Forms;
using callalio.explorer.windows.Properties;
using Xunit;

namespace callalio.explorer.windows.Tests
{
    public class BrowserTests
    {
        /// <summary>
        /// The data browser that "Browser" on the incident table node opens, with its first page shown.
        /// </summary>
        static FormBrowser Incidents()
        {
            TreeNode lLink;
            // The explorer form is disposed when this block ends, but the browser it opened stays
            // open and is found afterwards through Application.OpenForms.
            using (var lForm = Ui.Loaded(out lLink))
            {
                Ui.Select(lForm, Ui.Table(lLink, "incident"));
                Ui.Click(lForm, "action_click", "TreeMenuBrowser");
            }
            // Single fails if an earlier test left a browser open, which is why each test closes
            // the one it gets.
            var lBrowser = Application.OpenForms.OfType<FormBrowser>().Single();
            // With the default page size all twelve incidents fit on one page, so the label reads
            // 1-12 once the first load has finished; returning before that would race the load.
            Ui.Wait(() => Position(lBrowser) == "1-12");
            return lBrowser;
        }

        /// <summary>
        /// The label gives the first and last row numbers of the page on screen, such as 11-12 for
        /// the second page of ten.
        /// </summary>
        static string Position(FormBrowser iForm)
        {
            return Ui.Get<ToolStripItem>(iForm, "GridPos").Text;
        }

        /// <summary>
        /// Rows are read through this grid by the column named after the field, such as number.
        /// </summary>
        static DataGridView Grid(FormBrowser iForm)
        {
            return Ui.Get<DataGridView>(iForm, "GridData");
        }

        [Fact]
        public void BrowseTable_PagesWithPageSize_NextAndPrevious()
        {
            using (var lForm = Incidents())
            {
                Assert.Equal("incident - browser", lForm.Text);
                // Choosing 10 items per page reloads the first page as 1-10 and stores the size in
                // the shared settings, which the next assertion checks.
                Ui.Get<ToolStripMenuItem>(lForm, "doMenuIPP10").PerformClick();
                Ui.Wait(() => Position(lForm) == "1-10");
                Assert.Equal(10, Settings.Default.BrowersGridLimit);
                // With twelve rows at ten per page, the next page starts at row 11 and holds the
                // last two, 11-12, with INC0000011 first.
                Ui.Click(lForm, "Action_Click", "doGridNext");
                Ui.Wait(() => Position(lForm) == "11-12");
                Assert.Equal("INC0000011", Grid(lForm).Rows[0].Cells["number"].Value);

                // A short page is the last one: the next step asks first, and No stays.
                Ui.OnDialog("MessageBoxForm", f => f.DialogResult = DialogResult.No);
                Ui.Click(lForm, "Action_Click", "doGridNext");
                Assert.Equal("11-12", Position(lForm));

                Ui.Click(lForm, "Action_Click", "doGridPrev");
                Ui.Wait(() => Position(lForm) == "1-10");
                // The first page has nothing before it, so the previous button is disabled.
                Assert.False(Ui.Get<ToolStripItem>(lForm, "doGridPrev").Enabled);
            }
            // The page size lives in Settings.Default, which every test shares; it goes back to 50
            // so later tests again see all twelve rows as 1-12.
            Settings.Default.BrowersGridLimit = 50;
        }

        [Fact]
        public void Filter_ReloadsWithQuery_RemoveClears_TimerReloadsNamedFilter()
        {
            using (var lForm = Incidents())
            {
                Ui.OnDialog("FormBrowserFilter", f =>
                {
                    // The query joins two conditions with '^': descriptions like 'Incident 1', and
                    // any number except INC0000001, leaving INC0000010 to INC0000012, so the page
                    // reads 1-3.
                    Ui.Get<TextBox>(f, "Query").Text = "short_descriptionLIKEIncident 1^number!=INC0000001";
                    Ui.Get<TextBox>(f, "Caption").Text = "ones";
                    // One minute is the reload interval that the timer checks, shown in the button
                    // caption as [1:00].
                    Ui.Get<NumericUpDown>(f, "Minutes").Value = 1;
                    Ui.Get<Button>(f, "doSave").PerformClick();
                });
                Ui.Click(lForm, "Action_Click", "doFilterManage");
                Ui.Wait(() => Position(lForm) == "1-3");
                Assert.Equal(new[] { "INC0000010", "INC0000011", "INC0000012" }, Grid(lForm).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["number"].Value));

                // The named filter reloads once RefreshMin minutes have passed since the last load.
                var lWorker = Ui.Get<System.ComponentModel.BackgroundWorker>(lForm, "DataBW");
                // Just after the load, less than a minute has passed, so a tick starts no reload
                // and the worker stays idle.
                Ui.Call(lForm, "DataTimer_Tick", null, EventArgs.Empty);
                Assert.False(lWorker.IsBusy);
                var lCurrent = Ui.Get<ClassTable.DataFind>(lForm, "GridCurrent");
                // Moving the last-load time two minutes back passes the one-minute interval; the
                // value is written back into the form's GridCurrent field so the next tick reads
                // the changed time.
                lCurrent.RefreshLast = DateTime.Now.AddMinutes(-2);
                typeof(FormBrowser).GetField("GridCurrent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(lForm, lCurrent);
                Ui.Call(lForm, "DataTimer_Tick", null, EventArgs.Empty);
                Assert.True(lWorker.IsBusy);
                Assert.Equal("ones [1:00]", Ui.Get<ToolStripItem>(lForm, "doFilterManage").Text);
                // The reload is waited out so it does not overlap the next dialog.
                Ui.Wait(() => !lWorker.IsBusy);

                Ui.OnDialog("FormBrowserFilter", f =>
                {
                    // The dialog reopens on the saved filter, still captioned ones.
                    Assert.Equal("ones", Ui.Get<TextBox>(f, "Caption").Text);
                    Ui.Get<Button>(f, "doRemove").PerformClick();
                });
                // Removing the filter reloads without the query, back to all twelve rows as 1-12.
                Ui.Click(lForm, "Action_Click", "doFilterManage");
                Ui.Wait(() => Position(lForm) == "1-12");
            }
        }

        [Fact]
        public void Columns_HiddenColumnStaysHidden()
        {
            using (var lForm = Incidents())
            {
                // The test relies on the dialog listing one entry per grid column in grid order,
                // so the grid index of number is also its list index.
                var lNumber = Grid(lForm).Columns["number"].Index;
                Ui.OnDialog("FormBrowserColumns", f =>
                {
                    Ui.Get<CheckedListBox>(f, "ListColumns").SetItemChecked(lNumber, false);
                    Ui.Get<Button>(f, "doSave").PerformClick();
                });
                Ui.Click(lForm, "Action_Click", "doViewColumns");
                Assert.False(Grid(lForm).Columns[lNumber].Visible);
                // Only the unchecked column is hidden; its neighbour stays visible.
                Assert.True(Grid(lForm).Columns[lNumber + 1].Visible);

                // Nullable, so a dialog that never opened leaves null and fails the Assert.False
                // below.
                bool? lShown = null;
                Ui.OnDialog("FormBrowserColumns", f =>
                {
                    lShown = Ui.Get<CheckedListBox>(f, "ListColumns").GetItemChecked(lNumber);
                    // Cancel leaves the columns as they were, so number must still be hidden
                    // afterwards.
                    Ui.Get<Button>(f, "doCancel").PerformClick();
                });
                // The menu opens the same column dialog, which must show number unchecked.
                Ui.Click(lForm, "Action_Click", "doMenuColumns");
                Assert.False(lShown);
                Assert.False(Grid(lForm).Columns[lNumber].Visible);
            }
        }

        [Fact]
        public void Grid_CopySelectionAndColumnId_ExportAs_Close()
        {
            // Not in a using block: doClose at the end must dispose the form itself, which the
            // last assertion checks.
            var lForm = Incidents();
            var lGrid = Grid(lForm);
            lGrid.ClearSelection();
            lGrid.Rows[0].Cells["number"].Selected = true;
            Ui.Click(lForm, "Action_Click", "doCopyGridSel");
            // One selected cell copies as its value followed by a tab.
            Assert.Equal("INC0000001\t", Clipboard.GetText());
            // The grid menu's Opening handler runs first, as when the menu is shown, before the
            // item that copies the column's field name.
            Ui.Call(lForm, "GridMenu_Opening", null, new System.ComponentModel.CancelEventArgs());
            Ui.Click(lForm, "Action_Click", "doCopyGridColumnId");
            Assert.Equal("number", Clipboard.GetText());

            // A unique temp path keeps a run from reading an earlier export.
            var lFile = Path.GetTempPath() + Guid.NewGuid() + ".xml";
            Ui.Get<SaveFileDialog>(lForm, "exportFileDialog").FileName = lFile;
            Ui.OnDialog("DialogForm", f => Ui.Press(f, "Save"));
            Ui.Click(lForm, "Action_Click", "doGridExpotAs");
            var lExported = new System.Data.DataSet();
            lExported.ReadXml(lFile);
            // The export holds all twelve rows in grid order, so row index 11 is INC0000012.
            Assert.Equal(12, lExported.Tables[0].Rows.Count);
            Assert.Equal("INC0000012", lExported.Tables[0].Rows[11]["number"]);

            Ui.Click(lForm, "Action_Click", "doClose");
            Assert.True(lForm.IsDisposed);
        }

        [Fact]
        public void ExplorerPanel_PickServerAndTable_FindInListAndTree_Disconnect()
        {
            // Saving the link first puts localhost in the server drop-down of a browser opened on
            // its own, without the explorer window.
            ClassGlobal.doLinkSync(Ui.Link());
            using (var lForm = new FormBrowser())
            {
                lForm.Show();
                var lServer = Ui.Get<ToolStripSplitButton>(lForm, "doServer");
                Assert.Equal("SELECT", lServer.Text);
                var lExplorer = Ui.Get<ucExplorer>(lForm, "Explorer");
                var lList = Ui.Get<ListView>(lExplorer, "List");
                var lTree = Ui.Get<TreeView>(lExplorer, "Tree");
                var lFind = Ui.Get<System.ComponentModel.BackgroundWorker>(lExplorer, "BWFind");
                var lSync = Ui.Get<System.ComponentModel.BackgroundWorker>(lExplorer, "BWSync");
                // A find before a server is picked shows its error.
                var lError = Ui.OnMessage();
                lExplorer.setFind("cmdb");
                // Waiting for both the message and the idle find worker lets the later finds start
                // on a free worker.
                Ui.Wait(() => lError() != null && !lFind.IsBusy);

                // The server list holds links fresh from Explorer.xml, without their cache. Tree view,
                // picked while that first load runs, is loaded after it.
                var lItem = lServer.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "localhost");
                ((ClassLink)lItem.Tag).cache = null;
                Ui.Call(lForm, "Server_Click", lItem, EventArgs.Empty);
                // Tree view is picked while the server's first load still runs; its two roots
                // appear only after that load.
                Ui.Click(lExplorer, "Action_Click", "MenuViewTree");
                Ui.Wait(() => lTree.Nodes.Count == 2);
                Ui.Click(lExplorer, "Action_Click", "MenuViewList");
                // Waiting for the sync worker too keeps the next steps off a load still in
                // progress.
                Ui.Wait(() => lList.Items.Count == 10 && !lSync.IsBusy);
                Assert.Equal("Task [task]", lList.Items.Cast<ListViewItem>().Single(i => i.ToolTipText == "incident").Group.Header);

                lList.Items.Cast<ListViewItem>().Single(i => i.ToolTipText == "sys_user").Selected = true;
                // Selecting a table in the panel loads it into this browser; sys_user has two
                // rows, so the page reads 1-2 and the title follows the table.
                Ui.Wait(() => Position(lForm) == "1-2");
                Assert.Equal("sys_user - browser", lForm.Text);

                // Find shows its matches in the Search group, replacing the previous find.
                Func<string[]> lSearch = () => lList.Groups[0].Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                Ui.Get<ToolStripTextBox>(lForm, "FindText").Text = "cmdb";
                Ui.Call(lForm, "doFind_ButtonClick", Ui.Get<object>(lForm, "doFind"), EventArgs.Empty);
                Ui.Wait(() => lSearch().Length == 2);
                // The prefix cmdb matches two tables, and each found item's Tag carries its
                // ClassTable.
                Assert.Equal(new[] { "cmdb_ci", "cmdb_ci_server" }, lSearch());
                Assert.Equal("cmdb_ci", ((ClassTable)lList.Groups[0].Items[0].Tag).name);
                Ui.Get<ToolStripTextBox>(lForm, "FindText").Text = "zzz";
                Ui.Call(lForm, "doFind_ButtonClick", Ui.Get<object>(lForm, "doFind"), EventArgs.Empty);
                // A find with no match shows one item carrying the search term.
                Ui.Wait(() => lSearch().SequenceEqual(new[] { "Nof found: zzz" }));
                Ui.Click(lForm, "Find_Click", "doFindClear");
                Ui.Wait(() => lSearch().Length == 0);

                Ui.Click(lExplorer, "Action_Click", "MenuViewTree");
                Ui.Wait(() => !lSync.IsBusy);
                // In tree view Favorites is the first root and Tables the second.
                Assert.Equal("Tables", lTree.Nodes[1].Text);
                lExplorer.setFind("server");
                // A find in tree view puts a Find root at the top, holding only cmdb_ci_server for
                // server.
                Ui.Wait(() => lTree.Nodes[0].Text == "Find");
                Assert.Equal("cmdb_ci_server", lTree.Nodes[0].Nodes.Cast<TreeNode>().Single().Text);
                // Clearing while a find runs leaves no Find root.
                lExplorer.setFind("task");
                lExplorer.clearFind();
                // Waiting for the worker shows that a find ending after clearFind does not bring
                // the Find root back.
                Ui.Wait(() => !lFind.IsBusy);
                Assert.Equal("Favorites", lTree.Nodes[0].Text);
                Ui.Click(lExplorer, "Action_Click", "MenuViewList");
                Ui.Wait(() => lList.Items.Count == 10);

                Ui.Click(lForm, "Action_Click", "doDisconnect");
                // Disconnect resets the server button to Connect and empties the list.
                Assert.Equal("Connect", lServer.Text);
                Assert.Empty(lList.Items);
            }
        }
    }
}
