/*
 * Covers the explorer window and its dialogs against an instance. It tests creating and rereading
 * the saved links file and adding a link with password checks. It goes through the groups and
 * table tree under a link, table find and favorites. It also loads a table's fields, UI actions
 * and business rules, shows table properties, and edits and saves a record's script. Finally it
 * opens instance pages in a web browser, copies names, and checks saved view settings and tray
 * behaviour. The links file and Settings.Default are shared by all tests, so tests set back the
 * settings they change.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;
using callalio.explorer.windows.Forms;
using callalio.explorer.windows.Properties;
using Xunit;

namespace callalio.explorer.windows.Tests
{
    public class ExplorerTests
    {
        [Fact]
        public void Start_CreatesExplorerXml_AndListsSavedLinks()
        {
            var lLink = Ui.Link();
            // Deleting the links file first shows that start-up creates it from nothing, with a
            // Links table.
            File.Delete(ClassGlobal.ExplorerFile);
            ClassGlobal.doInit();
            Assert.True(File.Exists(ClassGlobal.ExplorerFile));
            Assert.NotNull(ClassGlobal.Explorer.Tables["Links"]);

            // The saved link goes to the file; the second doInit reads it back, so doLinks returns
            // exactly one node named after the host.
            ClassGlobal.doLinkSync(lLink);
            ClassGlobal.doInit();
            Assert.Equal("localhost", ClassGlobal.doLinks().Single().Text);

            using (var lForm = new FormExplorer())
            {
                // The main window builds its tree from the saved links, one root per link tagged
                // with its ClassLink.
                lForm.Show();
                var lTree = Ui.Get<TreeView>(lForm, "TreeView");
                Assert.Equal("localhost", lTree.Nodes.Cast<TreeNode>().Single().Text);
                Assert.IsType<ClassLink>(lTree.Nodes[0].Tag);
            }
        }

        [Fact]
        public void AddLink_ConnectSavesLink_WrongPasswordKeepsDialogOpen()
        {
            // The right password returns rows and a wrong one throws a WebException, which gives
            // the form below an error to show.
            Assert.NotEmpty(ClassGlobal.doConnect(Ui.Link()).Rows);
            Assert.Throws<System.Net.WebException>(() => ClassGlobal.doConnect(Ui.Link("wrong")));

            using (var lForm = new FormLinkAdd())
            {
                lForm.Show();
                Ui.Get<TextBox>(lForm, "Link").Text = Ui.Instance;
                Ui.Get<TextBox>(lForm, "Username").Text = "admin";
                Ui.Get<TextBox>(lForm, "Password").Text = "wrong";
                var lError = Ui.OnMessage();
                // A wrong password shows an error carrying the HTTP 401 status, and DialogResult
                // stays None, so the dialog stays open for another try.
                Ui.Click(lForm, "doConnect_Click", "doConnect");
                Ui.Wait(() => lError() != null);
                Assert.Contains("401", lError());
                Assert.Equal(DialogResult.None, lForm.DialogResult);

                Ui.Get<TextBox>(lForm, "Password").Text = "admin";
                var lTest = Ui.OnMessage();
                // Test only reports Connected!! and leaves the dialog open.
                Ui.Click(lForm, "doTest_Click", "doTest");
                Ui.Wait(() => lTest() != null);
                Assert.Contains("Connected!!", lTest());

                Ui.Click(lForm, "doConnect_Click", "doConnect");
                // With the right password, Connect closes with OK, and the new node is named after
                // the host.
                Ui.Wait(() => lForm.DialogResult == DialogResult.OK);
                Assert.Equal("localhost", lForm.Node.Text);
            }
            // Rereading the file shows the link was saved with its URL.
            ClassGlobal.doInit();
            Assert.Contains(ClassGlobal.Explorer.Tables["Links"].Rows.Cast<DataRow>(), r => (string)r["link"] == Ui.Instance);

            // The password is saved encrypted and read back; one saved in plain text still reads.
            Assert.DoesNotContain("<password>admin</password>", File.ReadAllText(ClassGlobal.ExplorerFile));
            var lRow = ClassGlobal.Explorer.Tables["Links"].Rows[0];
            Assert.Equal("admin", new ClassLink(lRow).password);
            lRow["password"] = "admin";
            Assert.Equal("admin", new ClassLink(lRow).password);
        }

        [Fact]
        public void OpenLink_ShowsGroups_TablesFlatOrSplit_AndScripts()
        {
            // Scripts for a link come from a folder named after its host under the user's
            // documents; hello.js must appear as hello, without its extension.
            var lFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Explorer\\localhost\\";
            Directory.CreateDirectory(lFolder);
            File.WriteAllText(lFolder + "hello.js", "gs.print('hello');");
            Settings.Default.ViewTreeView = false;
            TreeNode lLink;
            using (Ui.Loaded(out lLink))
            {
                // The link's groups come in this order.
                Assert.Equal(new[] { "Favorites", "Objects", "Sandbox", "Scripts" }, lLink.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.NotNull(Ui.Table(lLink, "cmdb_ci_server").Tag as ClassTable);
                Assert.Contains(lLink.Nodes["Scripts"].Nodes.Cast<TreeNode>(), n => n.Text == "hello");

                // Tree view splits the names on '_': cmdb > cmdb_ci > cmdb_ci_server.
                Settings.Default.ViewTreeView = true;
                // doTableNode builds under the current mode, so tree mode is switched on for this
                // call only and switched back before any other code reads the shared setting.
                var lTables = ClassGlobal.getLink(lLink).doTableNode();
                Settings.Default.ViewTreeView = false;
                // The path goes by position: the cmdb folder, its child cmdb_ci, then that node's
                // child cmdb_ci_server.
                var lServer = lTables.Nodes.Cast<TreeNode>().Single(n => n.Text == "cmdb").Nodes[0].Nodes[0];
                Assert.Equal("cmdb_ci_server", lServer.ToolTipText);
                Assert.Equal("cmdb_ci_server", ((ClassTable)lServer.Tag).name);
                // Folder nodes carry the string tablefolder as Tag, while leaves carry their
                // ClassTable and show the full name as tooltip.
                Assert.Equal("tablefolder", lTables.Nodes.Cast<TreeNode>().Single(n => n.Text == "cmdb").Tag);
            }
        }

        [Fact]
        public void LinkProperties_RenameIsSaved_DeleteRemovesLink()
        {
            TreeNode lLink;
            using (var lForm = Ui.Loaded(out lLink))
            {
                Ui.Select(lForm, lLink);
                // A rename changes the node text at once and is written to the file, as the reload
                // below shows.
                Ui.OnDialog("FormLinkProp", f => { Ui.Get<TextBox>(f, "Caption").Text = "renamed"; Ui.Click(f, "doSave_Click", "doSave"); });
                Ui.Click(lForm, "action_click", "TreeMenuProp");
                Assert.Equal("renamed", lLink.Text);
                ClassGlobal.doInit();
                Assert.Contains(ClassGlobal.doLinks(), n => n.Text == "renamed");

                Ui.OnDialog("FormLinkProp", f => Ui.Click(f, "doDelete_Click", "doDelete"));
                // Delete takes the node out of the tree, leaving its TreeView null, and out of the
                // saved links.
                Ui.Click(lForm, "action_click", "TreeMenuProp");
                Assert.Null(lLink.TreeView);
                ClassGlobal.doInit();
                Assert.Empty(ClassGlobal.doLinks());
            }

            // Without a link there is nothing to save.
            using (var lProp = new FormLinkProp(new TreeNode("none")))
            {
                lProp.Show();
                Assert.False(Ui.Get<Button>(lProp, "doSave").Visible);
            }
        }

        [Fact]
        public void FindTables_PrefixAnywhereExact_NotFound_AndClear()
        {
            TreeNode lLink;
            using (var lForm = Ui.Loaded(out lLink))
            {
                var lText = Ui.Get<ToolStripTextBox>(lForm, "FindText");
                // Runs a find and returns the first root's text followed by its children; a find
                // replaces the Favorites root at index 0 with its results.
                Func<string, string[]> lFind = (iText) =>
                {
                    lText.Text = iText;
                    Ui.Click(lForm, "Find_Click", "doFind");
                    return lLink.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).Prepend(lLink.Nodes[0].Text).ToArray();
                };
                // A plain term matches names starting with it, a leading '*' matches anywhere and
                // '=' matches the whole name; the root counts the matches, as in Found (2).
                Assert.Equal(new[] { "Found (2)", "cmdb_ci", "cmdb_ci_server" }, lFind("cmdb"));
                Assert.Equal(new[] { "Found (1)", "cmdb_ci_server" }, lFind("*server"));
                Assert.Equal(new[] { "Found (1)", "cmdb_ci" }, lFind("=cmdb_ci"));
                // With no match, the root reads Found with no count and has one child naming the
                // term, shown with the warning image.
                Assert.Equal(new[] { "Found", "Not found: zzz" }, lFind("zzz"));
                Assert.Equal("warning", lLink.Nodes[0].Nodes[0].ImageKey);

                Ui.Click(lForm, "Find_Click", "doFindClear");
                Assert.Equal("", lText.Text);
                Assert.Equal("Favorites", lLink.Nodes[0].Text);

                Clipboard.SetText("sys_");
                // Paste-and-go searches the clipboard text: sys_ as a prefix matches five tables.
                Ui.Click(lForm, "Find_Click", "doFindPasteGo");
                Assert.Equal("Found (5)", lLink.Nodes[0].Text);

                // Enter in the box runs the search.
                lText.Text = "task";
                // OnKeyPress is protected, so reflection raises it with a carriage return on the
                // TextBox inside the ToolStripTextBox, as Enter would.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lText.TextBox, new object[] { new KeyPressEventArgs('\r') });
                Assert.Equal("Found (1)", lLink.Nodes[0].Text);
            }
        }

        [Fact]
        public void Favorites_StarToggles_NewFavoriteDialogAdds_AndTheyComeBack()
        {
            TreeNode lLink;
            using (var lForm = Ui.Loaded(out lLink))
            {
                var lFavorites = lLink.Nodes["Favorites"];
                Ui.Select(lForm, Ui.Table(lLink, "incident"));
                // On a table that is not yet a favorite, the star adds one after the New favorite
                // entry.
                Ui.Click(lForm, "action_click", "TreeMenuFav");
                Assert.Equal(new[] { "New favorite", "incident" }, lFavorites.Nodes.Cast<TreeNode>().Select(n => n.Text));
                var lFavorite = lFavorites.Nodes[1];
                lFavorite.Expand();
                // A favorite expands like its table, loading the same three groups in the
                // background.
                Ui.Wait(() => lFavorite.Nodes.Count == 3 && lFavorite.Nodes[0].Text == "Fields");
                // The table is still selected, so a second click removes the favorite and leaves
                // only New favorite.
                Ui.Click(lForm, "action_click", "TreeMenuFav");
                Assert.Single(lFavorites.Nodes);

                // The rebuilt "New favorite" node still opens the dialog, which adds the picked table.
                var lNew = lFavorites.Nodes[0];
                Assert.Equal("favorite_add", ClassGlobal.getType(lNew));
                Ui.OnDialog("FormFav", f =>
                {
                    var lList = Ui.Get<ListView>(Ui.Get<ucExplorer>(f, "Explorer"), "List");
                    // The dialog's explorer fills its list in the background, so the handler waits
                    // for problem before selecting it.
                    Ui.Wait(() => lList.Items.Cast<ListViewItem>().Any(i => i.ToolTipText == "problem"));
                    lList.Items.Cast<ListViewItem>().First(i => i.ToolTipText == "problem").Selected = true;
                    Ui.Click(f, "doSave_Click", "doSave");
                });
                Ui.Call(lForm, "TreeView_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(lNew, MouseButtons.Left, 2, 0, 0));
                Assert.Equal(new[] { "New favorite", "problem" }, lFavorites.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
            // After a reload from file, localhost has only problem saved, so both the removal of
            // incident and the addition persisted.
            ClassGlobal.doInit();
            var lSaved = (ClassLink)ClassGlobal.doLinks().Single(n => n.Text == "localhost").Tag;
            Assert.Equal("problem", ((ClassTable)lSaved.Favorites.Single().Tag).name);
        }

        [Fact]
        public void TableNode_LoadsFieldsUiActionsAndBusinessRules()
        {
            TreeNode lLink;
            using (var lForm = Ui.Loaded(out lLink))
            {
                var lTable = Ui.Table(lLink, "incident");
                lTable.Expand();
                // Expanding starts the load; the count reaches 3 once all groups are in.
                Ui.Wait(() => lTable.Nodes.Count == 3);
                Assert.Equal(new[] { "Fields", "UI Action", "Business Rule" }, lTable.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal(new[] { "caller_id", "number", "sys_id", "u_category" }, lTable.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.Equal("Resolve", lTable.Nodes[1].Nodes[0].Text);
                // Business rule items carry sys_script as their kind.
                Assert.Equal("sys_script", ((ClassItem)lTable.Nodes[2].Nodes[0].Tag).kind);

                // Refresh reloads the groups in place.
                lTable.Nodes[0].Nodes.Clear();
                Ui.Select(lForm, lTable);
                Ui.Click(lForm, "action_click", "TreeMenuRefresh");
                Ui.Wait(() => lTable.Nodes.Count == 3 && lTable.Nodes[0].Nodes.Count == 4);
                Assert.Equal(new[] { "Fields", "UI Action", "Business Rule" }, lTable.Nodes.Cast<TreeNode>().Select(n => n.Text));

                // A forced reload of one group with nothing in memory keeps the other cached groups.
                var lFresh = new ClassTable(((ClassTable)lTable.Tag).row);
                lFresh.doLoadItem(true, (ClassLink)lLink.Tag, "Fields", Ui.Instance + "/api/now/table/sys_dictionary?sysparm_query=name=incident", "element");
                Assert.Equal(3, lFresh.cache.Tables.Count);
            }
        }

        [Fact]
        public void TableProperties_ShowDefinitionFieldsAndDependencies()
        {
            TreeNode lLink;
            using (var lForm = Ui.Loaded(out lLink))
            {
                Ui.Select(lForm, Ui.Table(lLink, "incident"));
                Ui.Click(lForm, "action_click", "TreeMenuProp");
                var lProp = Application.OpenForms.OfType<FormTableProp>().Single();
                // The test takes a null Tag on doRefresh as the end of loading and reads the lists
                // only after that.
                Ui.Wait(() => Ui.Get<Button>(lProp, "doRefresh").Tag == null);
                Assert.Equal("incident - table", lProp.Text);
                Assert.Contains(Ui.Get<ListView>(lProp, "ListProp").Items.Cast<ListViewItem>(), i => i.Text == "label" && i.SubItems[1].Text == "Incident");
                var lFields = Ui.Get<ListView>(lProp, "ListFields").Items.Cast<ListViewItem>().ToList();
                Assert.Equal(new[] { "caller_id", "number", "sys_id", "u_category" }, lFields.Select(i => i.Text));
                // Fields are grouped, with sys_id under System and u_category under User.
                Assert.Equal("System", lFields[2].Group.Header);
                Assert.Equal("User", lFields[3].Group.Header);
                var lDep = Ui.Get<TreeView>(lProp, "ListDep");
                Assert.Equal(new[] { "Fields", "UI Action", "Business Rule" }, lDep.Nodes.Cast<TreeNode>().Select(n => n.Text));

                // The Dependencies tab's refresh button reloads the tree.
                lDep.Nodes.Clear();
                Ui.Get<ToolStripButton>(lProp, "doRefreshDep").PerformClick();
                Ui.Wait(() => lDep.Nodes.Count == 3);
                lProp.Close();
            }
        }

        [Fact]
        public void RecordWindow_SavesEditedScriptToTheInstance()
        {
            TreeNode lLink;
            using (var lForm = Ui.Loaded(out lLink))
            {
                var lTable = Ui.Table(lLink, "task");
                lTable.Expand();
                Ui.Wait(() => lTable.Nodes.Count == 3);
                // The first Business Rule under task is the record edited here.
                var lRule = lTable.Nodes[2].Nodes[0];
                Ui.Call(lForm, "TreeView_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(lRule, MouseButtons.Left, 2, 0, 0));
                var lView = Application.OpenForms.OfType<FormView>().Single();
                var lSave = Ui.Get<Button>(lView, "doSave");
                // Save becomes enabled once the record has loaded.
                Ui.Wait(() => lSave.Enabled);
                var lTab = Ui.Get<TabControl>(lView, "tabControl1").TabPages[0];
                Assert.Equal("script", lTab.Text);
                var lEditor = (ucScript)lTab.Controls[0];
                // Reads the stored script from the instance so the editor and the server can be
                // compared.
                Func<object> lStored = () => ClassGlobal.getWebRow(ClassGlobal.getLink(lLink), "{link}/api/now/table/sys_script/s02")["script"];
                Assert.Equal(lStored(), lEditor.getText());

                // A fresh Guid makes the text unique, so a match after saving shows this save
                // wrote it; the newline and double quotes must survive the round trip.
                var lEdited = "gs.print('" + Guid.NewGuid() + "');\n\"quoted\"";
                Ui.Get<ScintillaNET.Scintilla>(lEditor, "Editor").Text = lEdited;
                // An unsaved edit marks the title with '* '; a finished save removes it and
                // enables Save again.
                Assert.Equal("* Close child tasks", lView.Text);
                Ui.Click(lView, "Action_Click", "doSave");
                Ui.Wait(() => lView.Text == "Close child tasks" && lSave.Enabled);
                Assert.Equal(lEdited, lStored());

                Ui.Click(lView, "Action_Click", "MenuCopyName");
                Assert.Equal("Close child tasks", Clipboard.GetText());
                lView.Close();
            }
        }

        /// <summary>
        /// Mono hands a URL to xdg-open, which without a display opens it with $BROWSER: here a
        /// script that writes the URL to a file.
        /// </summary>
        static string Opened(Action iOpen)
        {
            var lOut = Path.GetTempPath() + Guid.NewGuid();
            var lScript = lOut + ".sh";
            // The script writes its first argument, the URL, to lOut; chmod makes it executable,
            // since File.WriteAllText sets no execute bit.
            File.WriteAllText(lScript, "#!/bin/sh\necho \"$1\" > " + lOut + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + lScript).WaitForExit();
            var lDisplay = Environment.GetEnvironmentVariable("DISPLAY");
            Environment.SetEnvironmentVariable("BROWSER", lScript);
            Environment.SetEnvironmentVariable("DISPLAY", null);
            try { iOpen(); }
            finally { Environment.SetEnvironmentVariable("DISPLAY", lDisplay); }
            // echo writes the newline last, so waiting for it avoids reading a half-written file;
            // Trim then drops it.
            Ui.Wait(() => File.Exists(lOut) && File.ReadAllText(lOut).EndsWith("\n"));
            return File.ReadAllText(lOut).Trim();
        }

        [Fact]
        public void ViewInBrowser_OpensTheInstancePages()
        {
            TreeNode lLink;
            using (var lForm = Ui.Loaded(out lLink))
            {
                Ui.Select(lForm, lLink);
                // The link opens the instance root, a table its _list.do page, and a UI action its
                // record page by sys_id.
                Assert.Equal("http://localhost", Opened(() => Ui.Click(lForm, "action_click", "TreeMenuView")));
                var lTable = Ui.Table(lLink, "incident");
                Ui.Select(lForm, lTable);
                Assert.Equal("http://localhost/incident_list.do", Opened(() => Ui.Click(lForm, "action_click", "TreeMenuView")));

                lTable.Expand();
                Ui.Wait(() => lTable.Nodes.Count == 3);
                Ui.Select(lForm, lTable.Nodes[1].Nodes[0]);
                Assert.Equal("http://localhost/sys_ui_action.do?sys_id=a01", Opened(() => Ui.Click(lForm, "action_click", "TreeMenuView")));

                var lProp = new FormTableProp((ClassTable)lTable.Tag, ClassGlobal.getLink(lLink));
                // The config link opens the table definition list filtered by name.
                Assert.Equal("http://localhost/sys_db_object_list.do?sysparm_query=name=incident", Opened(() => Ui.Call(lProp, "doViewConfig_LinkClicked", null, null)));
                Ui.Wait(() => Ui.Get<Button>(lProp, "doRefresh").Tag == null);
                lProp.Dispose();
            }
        }

        [Fact]
        public void Copy_PutsTableFavoriteAndRecordNamesOnTheClipboard()
        {
            TreeNode lLink;
            using (var lForm = Ui.Loaded(out lLink))
            {
                var lTable = Ui.Table(lLink, "incident");
                Ui.Select(lForm, lTable);
                // Starring incident adds a favorite at Favorites index 1, after New favorite.
                Ui.Click(lForm, "action_click", "TreeMenuFav");
                foreach (var lNode in new[] { lTable, lLink.Nodes["Favorites"].Nodes[1] })
                {
                    // A different value is put on the clipboard first, so a copy that did nothing
                    // fails the check.
                    Clipboard.SetText("none");
                    Ui.Select(lForm, lNode);
                    Ui.Click(lForm, "action_click", "TreeMenuCopy");
                    Assert.Equal("incident", Clipboard.GetText());
                }
                lTable.Expand();
                Ui.Wait(() => lTable.Nodes.Count == 3);
                Ui.Select(lForm, lTable.Nodes[2].Nodes[0]);
                Ui.Click(lForm, "action_click", "TreeMenuCopy");
                // A record node copies its display name.
                Assert.Equal("Set incident number", Clipboard.GetText());
            }
        }

        [Fact]
        public void Settings_AndViewMenu_AreSaved()
        {
            using (var lSettings = new FormSettings())
            {
                // The combo shows Tree, but the saved setting is the lower-case tree; ScriptPage
                // is untouched and keeps its value.
                Ui.Get<ComboBox>(lSettings, "cViewMode").SelectedItem = "Tree";
                Ui.Get<CheckBox>(lSettings, "cViewMinOnClose").Checked = true;
                Ui.Click(lSettings, "Action_Click", "doSave");
                Assert.Equal(DialogResult.OK, lSettings.DialogResult);
            }
            // Reload rereads the saved values, so the assertions show Save stored them.
            Settings.Default.Reload();
            Assert.Equal("tree", Settings.Default.ViewMode);
            Assert.Equal("sys.scripts.do", Settings.Default.ScriptPage);
            Assert.True(Settings.Default.ViewMinOnClose);
            // A new ucExplorer takes its ViewMode from the setting.
            Assert.Equal(ucExplorer.ViewModeList.Tree, new ucExplorer().ViewMode);
            using (var lSettings = new FormSettings())
            {
                // Reopening shows the saved mode, and saving without a change keeps tree.
                Assert.Equal("Tree", Ui.Get<ComboBox>(lSettings, "cViewMode").SelectedItem);
                Ui.Click(lSettings, "Action_Click", "doSave");
            }
            Assert.Equal("tree", Settings.Default.ViewMode);
            // Minimise-on-close is turned off before the window opens, so disposing it closes it
            // rather than hiding it, as the tray test shows.
            Settings.Default.ViewMinOnClose = false;
            Settings.Default.ViewMode = "list";

            using (var lForm = new FormExplorer())
            {
                lForm.Show();
                var lStatus = Ui.Get<StatusStrip>(lForm, "statusStrip");
                // Each View menu item toggles both its control and its setting.
                Ui.Click(lForm, "action_click", "doViewStatusbar");
                Assert.False(lStatus.Visible);
                Assert.False(Settings.Default.ViewStatusBar);
                Ui.Click(lForm, "action_click", "doViewTreeTables");
                Assert.True(Settings.Default.ViewTreeView);

                var lMenu = Ui.Get<MenuStrip>(lForm, "menuStrip");
                // Alt alone, Keys.Menu with the Alt modifier, shows the hidden menu bar and sets
                // ViewMenuShow.
                Ui.Call(lForm, "FormExplorer_KeyDown", lForm, new KeyEventArgs(Keys.Alt | Keys.Menu));
                Assert.True(lMenu.Visible);
                Assert.True(Settings.Default.ViewMenuShow);
                Ui.Click(lForm, "action_click", "doViewMenuLock");
                // With the menu locked, another Alt leaves it visible.
                Ui.Call(lForm, "FormExplorer_KeyDown", lForm, new KeyEventArgs(Keys.Alt | Keys.Menu));
                Assert.True(lMenu.Visible);
            }
            Settings.Default.Reload();
            Assert.True(Settings.Default.ViewMenuLock);
            // Reset restores the default settings for the tests that follow.
            Settings.Default.Reset();
        }

        [Fact]
        public void Tray_HidesOnClose_RestoresOnDoubleClick_AndOpensWindows()
        {
            Settings.Default.ViewMinOnClose = true;
            using (var lForm = new FormExplorer())
            {
                lForm.Show();
                // With ViewMinOnClose on, Close hides the window instead of disposing it.
                lForm.Close();
                Assert.False(lForm.Visible);
                Assert.False(lForm.IsDisposed);
                Ui.Call(lForm, "sysTrayIcon_DoubleClick", null, EventArgs.Empty);
                Assert.True(lForm.Visible);

                Ui.Click(lForm, "action_click", "doBrowers");
                Ui.Click(lForm, "action_click", "doScriptTray");
                // The tray items open one browser and one script window; they are disposed here so
                // later tests, such as Incidents with its single-browser check, find none open.
                var lOpened = Application.OpenForms.Cast<Form>().Where(f => f is FormBrowser || f is FormScript).ToList();
                Assert.Equal(2, lOpened.Count);
                lOpened.ForEach(f => f.Dispose());
            }
            // Set back so later explorer windows close normally.
            Settings.Default.ViewMinOnClose = false;
        }
    }
}
