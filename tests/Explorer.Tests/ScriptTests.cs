/*
 * Exercises the script window and its helpers end to end: opening a saved script from the explorer
 * tree, then saving, creating, saving as and reopening tabs; running scripts directly through
 * ClassNowScript; running, stopping and disconnecting from the script window; and opening chrome
 * sandboxes. The first test writes saved.js under the Personal folder's Explorer\localhost
 * subfolder before loading the explorer, so that the tree's Scripts node can list it. Each test
 * disposes the forms, script sessions and browsers it opens, in using or finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;
using callalio.explorer.windows.Forms;
using Xunit;

namespace callalio.explorer.windows.Tests
{
    public class ScriptTests
    {
        /// <summary>
        /// Takes the first control of the selected tab in tabControl2; the cast throws if that
        /// control is not a ucScript.
        /// </summary>
        static ucScript Editor(FormScript iForm)
        {
            return (ucScript)Ui.Get<TabControl>(iForm, "tabControl2").SelectedTab.Controls[0];
        }

        /// <summary>
        /// CRLF is turned into LF, so expected output can be written as "a\nb".
        /// </summary>
        static string Result(ucScript iEditor)
        {
            return Ui.Get<TextBox>(iEditor, "Result").Text.Replace("\r\n", "\n");
        }

        [Fact]
        public void Scripts_OpenFromTree_Save_NewTab_SaveAs_Open()
        {
            // The folder must exist and hold saved.js before the explorer loads, because the
            // Scripts node is expected to list it as "saved", without its extension.
            var lFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Explorer\\localhost\\";
            Directory.CreateDirectory(lFolder);
            File.WriteAllText(lFolder + "saved.js", "gs.print('saved');");
            TreeNode lLink;
            FormScript lForm;
            using (var lExplorer = Ui.Loaded(out lLink))
            {
                // Single fails the test unless exactly one Scripts child is titled "saved".
                var lNode = lLink.Nodes["Scripts"].Nodes.Cast<TreeNode>().Single(n => n.Text == "saved");
                Ui.Select(lExplorer, lNode);
                Ui.Call(lExplorer, "TreeView_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(lNode, MouseButtons.Left, 2, 0, 0));
                // The double click must have opened exactly one FormScript. The form is taken out
                // before the explorer is disposed and is then disposed by its own using block.
                lForm = Application.OpenForms.OfType<FormScript>().Single();
            }
            using (lForm)
            {
                var lTabs = Ui.Get<TabControl>(lForm, "tabControl2");
                Assert.Equal("saved", lTabs.SelectedTab.Text);
                Assert.Equal("gs.print('saved');", Editor(lForm).getText());
                Editor(lForm).setText("gs.print('changed');");
                // doSave writes back to the file the tab was opened from, which the read-back
                // checks.
                Ui.Click(lForm, "action_click", "doSave");
                Assert.Equal("gs.print('changed');", File.ReadAllText(lFolder + "saved.js"));

                Ui.Click(lForm, "action_click", "doNew");
                // The new tab, "Script 2", sits before the trailing "New" tab and is selected, so
                // the next setText reaches it.
                Assert.Equal(new[] { "saved", "Script 2", "New" }, lTabs.TabPages.Cast<TabPage>().Select(t => t.Text));
                Editor(lForm).setText("gs.print('new');");
                // A GUID name in the temp folder keeps the Save As target distinct from any
                // existing file.
                var lFile = Path.GetTempPath() + Guid.NewGuid() + ".js";
                Ui.Get<SaveFileDialog>(lForm, "saveFileDialogJS").FileName = lFile;
                Ui.OnDialog("DialogForm", f => Ui.Press(f, "Save"));
                Ui.Click(lForm, "action_click", "doSaveAs");
                Assert.Equal("gs.print('new');", File.ReadAllText(lFile));
                // After Save As, the tab takes the file name without ".js".
                Assert.Equal(Path.GetFileNameWithoutExtension(lFile), lTabs.SelectedTab.Text);

                Ui.Click(lForm, "action_click", "doNew");
                Ui.Get<OpenFileDialog>(lForm, "openFileDialogJS").FileName = lFolder + "saved.js";
                Ui.OnDialog("DialogForm", f => Ui.Press(f, "Open"));
                Ui.Click(lForm, "action_click", "doOpen");
                // Reopening saved.js must show the text saved earlier, and the selected tab must
                // be retitled "saved".
                Assert.Equal("gs.print('changed');", Editor(lForm).getText());
                Assert.Equal("saved", lTabs.SelectedTab.Text);
            }
        }

        [Fact]
        public void NowScript_RunsTheScriptOnTheScriptPage()
        {
            var lScript = new ClassNowScript(Ui.Instance);
            try
            {
                string lPage, lOutput;
                Exception lError;
                // Output lines are joined with LF. The second call shows that Start still returns
                // true when the script fails, with the failure reported in lOutput as "Error: ..."
                // text.
                Assert.True(lScript.Start("gs.print('a');\ngs.print('b');", out lPage, out lOutput, out lError));
                Assert.Equal("a\nb", lOutput);
                Assert.Contains("<pre>", lPage);

                Assert.True(lScript.Start("gs.print(missing);", out lPage, out lOutput, out lError));
                Assert.Equal("Error: missing is not defined", lOutput);
            }
            finally
            {
                lScript.Dispose();
            }
        }

        [Fact]
        public void ScriptWindow_RunShowsOutput_EmptyDisconnectAndStop()
        {
            TreeNode lLink;
            using (var lExplorer = Ui.Loaded(out lLink))
            using (var lForm = new FormScript(lLink))
            {
                lForm.Show();
                // The explorer panel's find bar: paste and find fills the Search group, clear empties it.
                var lList = Ui.Get<ListView>(Ui.Get<ucExplorer>(lForm, "Explorer"), "List");
                // The list holds 10 items once loaded, and finding "cmdb" is expected to put 2 of
                // them in the first group.
                Ui.Wait(() => lList.Items.Count == 10);
                Clipboard.SetText("cmdb");
                Ui.Click(lForm, "action_click", "doFindPasteGo");
                Ui.Wait(() => lList.Groups[0].Items.Count == 2);
                Ui.Click(lForm, "action_click", "doFindClear");
                Ui.Wait(() => lList.Groups[0].Items.Count == 0);

                Ui.Click(lForm, "action_click", "doConnect");
                // doConnect must set the form's Script field, which every later run depends on.
                Assert.NotNull(Ui.Get<ClassNowScript>(lForm, "Script"));

                var lMessage = Ui.OnMessage();
                Ui.Click(lForm, "action_click", "doRun");
                // With an empty editor, Run only shows this message and starts nothing.
                Assert.Contains("No script to run!", lMessage());

                var lWorker = Ui.Get<System.ComponentModel.BackgroundWorker>(lForm, "BWScript");
                // Run types tabs as spaces, since a tab would leave the script field.
                Editor(lForm).setText("gs.print('a');\n\tgs.print('b');");
                Ui.Click(lForm, "action_click", "doRun");
                // Waits up to 60 for both the output and the end of BWScript. The second line,
                // whose tab became spaces, still prints "b".
                Ui.Wait(() => Result(Editor(lForm)) == "a\nb" && !lWorker.IsBusy, 60);
                Editor(lForm).setText("gs.print('all');");
                Ui.Click(lForm, "action_click", "doMenuRunAll");
                Ui.Wait(() => Result(Editor(lForm)) == "all" && !lWorker.IsBusy, 60);

                // Stop, Disconnect and closing (each question answered Yes) end the session of a
                // running script, with no offer to reconnect.
                Editor(lForm).setText("var t = Date.now(); while (Date.now() - t < 3000) {}");
                // A pass reconnects when the previous end cleared Script. The loop script keeps
                // running for about 3000 ms, long enough for doStop to become enabled.
                foreach (var lEnd in new[] { "doStop", "doDisconnect", "Close" })
                {
                    if (Ui.Get<ClassNowScript>(lForm, "Script") == null)
                        Ui.Click(lForm, "action_click", "doConnect");
                    Ui.Click(lForm, "action_click", "doRun");
                    Ui.Wait(() => Ui.Get<ToolStripItem>(lForm, "doStop").Enabled);
                    // Disconnect asks no question here; Stop and Close each get a Yes.
                    if (lEnd != "doDisconnect")
                        Ui.OnDialog("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
                    if (lEnd == "Close") lForm.Close(); else Ui.Click(lForm, "action_click", lEnd);
                    Assert.Null(Ui.Get<ClassNowScript>(lForm, "Script"));
                    var lPrompt = Ui.OnMessage();
                    Ui.Wait(() => !lWorker.IsBusy, 60);
                    Application.DoEvents();
                    // The prompt is checked only after the worker has finished and pending events
                    // have run, so that a late message would still be seen.
                    Assert.Null(lPrompt());
                    Ui.StopDialogs();
                }
                // The Close pass disposes the form, and the outer using disposes it again.
                Assert.True(lForm.IsDisposed);
            }
        }

        [Fact]
        public void Sandbox_NewChromeOpensTheInstance_AndIsListed()
        {
            var lChrome = new ClassChrome(Ui.Instance, 3000);
            try
            {
                lChrome.NavTo();
                Assert.Equal("http://localhost/", lChrome.driver.Url);
                Assert.Equal("Instance", lChrome.driver.Title);
            }
            finally
            {
                lChrome.Dispose();
            }

            TreeNode lLink;
            using (var lForm = Ui.Loaded(out lLink))
            {
                var lSandbox = lLink.Nodes["Chrome"];
                // The double click on "New chrome" and the TreeMenuChrome action each add one
                // sandbox, giving "Chrome 1" and "Chrome 2".
                Ui.Call(lForm, "TreeView_NodeMouseDoubleClick", null, new TreeNodeMouseClickEventArgs(lSandbox.Nodes[0], MouseButtons.Left, 2, 0, 0));
                Ui.Select(lForm, lSandbox);
                Ui.Click(lForm, "action_click", "TreeMenuChrome");
                Assert.Equal(new[] { "New chrome", "Chrome 1", "Chrome 2" }, lSandbox.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.All(lSandbox.Nodes.Cast<TreeNode>().Skip(1), n => Assert.Equal("chrome", ClassGlobal.getType(n)));
                var lSandboxes = Ui.Get<System.Collections.Generic.List<ClassChrome>>(lForm, "Chromes");
                // Each sandbox must reach the instance root within 60.
                Ui.Wait(() => lSandboxes.All(c => c.driver.Url == "http://localhost/"), 60);
                lForm.Close();
                // Closing the explorer must leave every listed sandbox with a null driver.
                Assert.All(lSandboxes, c => Assert.Null(c.driver));
            }
        }
    }
}
