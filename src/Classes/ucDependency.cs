/*
 * Shows a generated dependency page for one table in an embedded web browser. doRefresh loads the
 * table through the server link, fills an HTML template resource with the encoded table name and
 * label, writes it to the temp folder and navigates there. When the page finishes loading,
 * WB_DocumentCompleted writes the names from every DataTable in the table's cache into the page.
 * WB_Navigating cancels navigation away from the generated file.
 */
namespace callalio.explorer.windows.Classes
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Security.Principal;
    using System.Windows.Forms;
    using callalio.explorer.windows.Forms;
    using callalio.explorer.windows.Properties;

    public class ucDependency : UserControl
    {
        ClassTable Table;
        ClassLink Server;
        private IContainer components;
        private WebBrowser WB;

        public ucDependency()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Call this overload first; the parameterless one dereferences Table and Server and throws
        /// on null fields.
        /// </summary>
        public void doRefresh(ClassTable iTable, ClassLink iServer)
        {
            this.Table = iTable;
            this.Server = iServer;
            this.doRefresh();
        }

        public void doRefresh()
        {

            this.Table.doLoad(this.Server);

            // The "-dep.html" suffix is what WB_Navigating lets through; e.g. sys_id "abc" gives
            // "<temp>abc-dep.html".
            string fName = Path.GetTempPath() + this.Table.sys_id + "-dep.html";
            string doc = Properties.Resources.v360html;
            // Values are HTML-encoded so characters like < or & cannot break the template markup.
            doc = doc.Replace("{tableName}", WebUtility.HtmlEncode(this.Table.name));
            doc = doc.Replace("{tableCaption}", WebUtility.HtmlEncode(this.Table.row["label"].ToString()));
 
            File.WriteAllText(fName, doc);
            File.WriteAllText(Path.GetTempPath() + "nav.html", doc);
            WB.Navigate(fName);
        }

        private void WB_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Cancels any other target, such as a clicked link, so the browser stays on the
            // generated page.
            if (!e.Url.AbsoluteUri.EndsWith("-dep.html"))  e.Cancel = true;
        }

        private void WB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            string analysis = string.Empty;
            // Each DataTable becomes a bold heading, then its rows' "name" values, then a rule.
            foreach (DataTable dt in this.Table.cache.Tables)
            {
                analysis += string.Format("<br><strong>{0}</strong>", WebUtility.HtmlEncode(dt.TableName));
                foreach (DataRow row in dt.Rows)
                {
                    analysis += string.Format("<br>{0}&nbsp;&nbsp;", WebUtility.HtmlEncode(Convert.ToString(row["name"])));
                }
                analysis += "<br><hr>";
            }
            // The template must contain an element with id "BS"; otherwise GetElementById returns
            // null and the assignment throws.
            HtmlElement BS= this.WB.Document.GetElementById("BS");
            BS.InnerHtml = analysis;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.WB = new WebBrowser();
            this.SuspendLayout();
            this.WB.AllowWebBrowserDrop = false;
            this.WB.Dock = DockStyle.Fill;
            this.WB.IsWebBrowserContextMenuEnabled = false;
            this.WB.Location = new Point(0, 0);
            this.WB.MinimumSize = new Size(20, 20);
            this.WB.Name = "WB";
            this.WB.Size = new Size(478, 396);
            this.WB.TabIndex = 1;
            this.WB.WebBrowserShortcutsEnabled = false;
            this.WB.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.WB_DocumentCompleted);
            this.WB.Navigating += new WebBrowserNavigatingEventHandler(this.WB_Navigating);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.WB);
            this.Name = "ucDependency";
            this.Size = new Size(478, 396);
            this.ResumeLayout(false);
        }
    }
}
