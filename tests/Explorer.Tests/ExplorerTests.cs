using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;
using callalio.explorer.windows.Forms;
using callalio.explorer.windows.Properties;
using Xunit;

namespace callalio.explorer.windows.Tests
{
    public class ExplorerTests
    {
        /// <summary>
        /// The main window with the saved link loaded from the instance, as expanding it does.
        /// </summary>
        static FormExplorer Loaded(out TreeNode oLink)
        {
            ClassGlobal.doLinkSync(Ui.Link());
            var lForm = new FormExplorer();
            lForm.Show();
            oLink = Ui.Get<TreeView>(lForm, "TreeView").Nodes.Cast<TreeNode>().Single(n => n.Text == "localhost");
            Ui.Call(lForm, "TreeView_LinkReload", oLink, true);
            var lNode = oLink;
            Ui.Wait(() => lNode.ImageKey == "server_ok" && lNode.Nodes["Objects"].Nodes[0].Text == "Tables");
            return lForm;
        }

        static TreeNode Table(TreeNode iLink, string iName)
        {
            return iLink.Nodes["Objects"].Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == iName);
        }

        [Fact]
        public void Start_CreatesExplorerXml_AndListsSavedLinks()
        {
            var lLink = Ui.Link();
            File.Delete(ClassGlobal.ExplorerFile);
            ClassGlobal.doInit();
            Assert.True(File.Exists(ClassGlobal.ExplorerFile));
            Assert.NotNull(ClassGlobal.Explorer.Tables["Links"]);

            ClassGlobal.doLinkSync(lLink);
            ClassGlobal.doInit();
            Assert.Equal("localhost", ClassGlobal.doLinks().Single().Text);

            using (var lForm = new FormExplorer())
            {
                lForm.Show();
                var lTree = Ui.Get<TreeView>(lForm, "TreeView");
                Assert.Equal("localhost", lTree.Nodes.Cast<TreeNode>().Single().Text);
                Assert.IsType<ClassLink>(lTree.Nodes[0].Tag);
            }
        }

        [Fact]
        public void AddLink_ConnectSavesLink_WrongPasswordKeepsDialogOpen()
        {
            Assert.NotEmpty(ClassGlobal.doConnect(Ui.Link()).Rows);
            Assert.Throws<System.Net.WebException>(() => ClassGlobal.doConnect(Ui.Link("wrong")));

            using (var lForm = new FormLinkAdd())
            {
                lForm.Show();
                Ui.Get<TextBox>(lForm, "Link").Text = Ui.Instance;
                Ui.Get<TextBox>(lForm, "Username").Text = "admin";
                Ui.Get<TextBox>(lForm, "Password").Text = "wrong";
                var lError = Ui.OnMessage();
                Ui.Click(lForm, "doConnect_Click", "doConnect");
                Ui.Wait(() => lError() != null);
                Assert.Contains("401", lError());
                Assert.Equal(DialogResult.None, lForm.DialogResult);

                Ui.Get<TextBox>(lForm, "Password").Text = "admin";
                var lTest = Ui.OnMessage();
                Ui.Click(lForm, "doTest_Click", "doTest");
                Ui.Wait(() => lTest() != null);
                Assert.Contains("Connected!!", lTest());

                Ui.Click(lForm, "doConnect_Click", "doConnect");
                Ui.Wait(() => lForm.DialogResult == DialogResult.OK);
                Assert.Equal("localhost", lForm.Node.Text);
            }
            ClassGlobal.doInit();
            Assert.Contains(ClassGlobal.Explorer.Tables["Links"].Rows.Cast<DataRow>(), r => (string)r["link"] == Ui.Instance);
        }

        [Fact]
        public void OpenLink_ShowsGroups_TablesFlatOrSplit_AndScripts()
        {
            var lFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Explorer\\localhost\\";
            Directory.CreateDirectory(lFolder);
            File.WriteAllText(lFolder + "hello.js", "gs.print('hello');");
            Settings.Default.ViewTreeView = false;
            TreeNode lLink;
            using (Loaded(out lLink))
            {
                Assert.Equal(new[] { "Favorites", "Objects", "Sandbox", "Scripts" }, lLink.Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.NotNull(Table(lLink, "cmdb_ci_server").Tag as ClassTable);
                Assert.Contains(lLink.Nodes["Scripts"].Nodes.Cast<TreeNode>(), n => n.Text == "hello");

                // Tree view splits the names on '_': cmdb > cmdb_ci > cmdb_ci_server.
                Settings.Default.ViewTreeView = true;
                var lTables = ClassGlobal.getLink(lLink).doTableNode();
                Settings.Default.ViewTreeView = false;
                var lServer = lTables.Nodes.Cast<TreeNode>().Single(n => n.Text == "cmdb").Nodes[0].Nodes[0];
                Assert.Equal("cmdb_ci_server", lServer.ToolTipText);
                Assert.Equal("cmdb_ci_server", ((ClassTable)lServer.Tag).name);
                Assert.Equal("tablefolder", lTables.Nodes.Cast<TreeNode>().Single(n => n.Text == "cmdb").Tag);
            }
        }
    }
}
