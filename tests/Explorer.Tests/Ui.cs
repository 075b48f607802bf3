using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using callalio.explorer.windows.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace callalio.explorer.windows.Tests
{
    /// <summary>
    /// Drives the program's forms from a test: private members by name, the message loop until a
    /// condition holds, and modal dialogs answered by a timer.
    /// </summary>
    static class Ui
    {
        public const string Instance = "http://localhost";
        static readonly List<System.Windows.Forms.Timer> Answers = new List<System.Windows.Forms.Timer>();

        static Ui()
        {
            ClassGlobal.doInit();
        }

        public static void Start()
        {
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public static ClassLink Link(string iPassword = "admin")
        {
            Start();
            var lLink = new ClassLink();
            lLink.doAdd(Instance, "admin", iPassword);
            return lLink;
        }

        /// <summary>
        /// The main window with the saved link loaded from the instance, as expanding it does.
        /// </summary>
        public static FormExplorer Loaded(out TreeNode oLink)
        {
            ClassGlobal.doLinkSync(Link());
            var lForm = new FormExplorer();
            lForm.Show();
            oLink = Get<TreeView>(lForm, "TreeView").Nodes.Cast<TreeNode>().Single(n => n.Text == "localhost");
            Call(lForm, "TreeView_LinkReload", oLink, true);
            var lNode = oLink;
            Wait(() => lNode.ImageKey == "server_ok" && lNode.Nodes["Objects"].Nodes[0].Text == "Tables");
            return lForm;
        }

        public static TreeNode Table(TreeNode iLink, string iName)
        {
            return iLink.Nodes["Objects"].Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == iName);
        }

        public static void Select(FormExplorer iForm, TreeNode iNode)
        {
            Get<TreeView>(iForm, "TreeView").SelectedNode = iNode;
        }

        public static T Get<T>(object iObject, string iName)
        {
            for (var t = iObject.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(iName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(iObject);
            }
            throw new MissingFieldException(iObject.GetType().Name, iName);
        }

        public static object Call(object iObject, string iName, params object[] iArgs)
        {
            var m = iObject.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == iName && x.GetParameters().Length == iArgs.Length);
            return m.Invoke(iObject, iArgs);
        }

        /// <summary>
        /// Calls a form's shared click handler as the program does, with one of its menu items as sender.
        /// </summary>
        public static void Click(object iForm, string iHandler, string iSender)
        {
            Call(iForm, iHandler, Get<object>(iForm, iSender), EventArgs.Empty);
        }

        public static void Wait(Func<bool> iDone, int iSeconds = 30)
        {
            var lEnd = DateTime.Now.AddSeconds(iSeconds);
            while (!iDone())
            {
                if (lEnd < DateTime.Now) throw new TimeoutException("Condition not met in time");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Answers the next modal form of type T (MessageBoxForm for a message box) with iAnswer while
        /// the code under test waits in ShowDialog. Returns the text it showed.
        /// </summary>
        public static Func<string> OnDialog(string iType, Action<Form> iAnswer)
        {
            string lText = null;
            var lTimer = new System.Windows.Forms.Timer { Interval = 100 };
            lTimer.Tick += (s, e) =>
            {
                var lForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == iType && f.Visible);
                if (lForm == null) return;
                lTimer.Stop();
                lText = string.Join(" ", lForm.Controls.Cast<Control>().Select(c => c.Text)) + " " + (lForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(lForm) ?? "");
                iAnswer(lForm);
            };
            lTimer.Start();
            Answers.Add(lTimer);
            return () => lText;
        }

        /// <summary>
        /// Stops the answers still waiting, after steps that must show no dialog.
        /// </summary>
        public static void StopDialogs()
        {
            Answers.ForEach(t => t.Stop());
            Answers.Clear();
        }

        /// <summary>
        /// Clicks the button with that text anywhere on the form, as in Mono's file dialogs.
        /// </summary>
        public static void Press(Control iParent, string iText)
        {
            foreach (Control lControl in iParent.Controls)
            {
                if (lControl is Button && lControl.Text == iText) { ((Button)lControl).PerformClick(); return; }
                Press(lControl, iText);
            }
        }

        public static Func<string> OnMessage()
        {
            return OnDialog("MessageBoxForm", f => f.Close());
        }
    }
}
