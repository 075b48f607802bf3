using System.IO;
using System.Linq;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;
using Xunit;

namespace callalio.explorer.windows.Tests
{
    public class ExplorerTests
    {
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
    }
}
