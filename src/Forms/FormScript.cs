/*
 * Runs a tabbed script editor against a site session. Nearly every menu and toolbar item is wired
 * to action_click, which compares the sender with each control to pick an action. Script holds the
 * live ClassNowScript session (null when not connected), and Server holds the selected link it is
 * built from. A run passes the editor text to BWScript: DoWork calls Script.Start and writes the
 * output to temporary files, ProgressChanged shows the wait state and result in ScriptEditor, and
 * RunWorkerCompleted re-enables the buttons and reports errors. The trailing "New" tab creates a
 * fresh "Script N" tab in front of it when selected.
 */
using Newtonsoft.Json.Linq;
using callalio.explorer.windows.Classes;
using ScintillaNET;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace callalio.explorer.windows.Forms {
  public partial class FormScript : Form {
    private string[] keywords = new string[] { "select", "select1", "from", "from2", "in", "and", "where" };
    /// <summary>
    /// Live session created by doConnect. Run needs it to be non-null, and Stop, Disconnect and
    /// closing the window set it back to null.
    /// </summary>
    private ClassNowScript Script;
    /// <summary>
    /// Text of the most recent run, set on the worker thread in BWScript_DoWork.
    /// </summary>
    private string ScriptLast = String.Empty;
    /// <summary>
    /// Base temporary path of the last successful run; the run's output files are this path plus
    /// .html, .txt and .js.
    /// </summary>
    private string ScriptLastFile = String.Empty;
    // The editor whose script BWScript runs; its wait state, result and error are shown there.
    private ucScript ScriptEditor;
    private string FolderSnippets;
    /// <summary>
    /// Link chosen in the doServer drop-down; doConnect builds the session from its link value.
    /// </summary>
    private ClassLink Server;
    private TreeNode NodeHistory = new TreeNode();
    private TreeNode NodeSnippet = new TreeNode();
    private TreeNode NodeSearch = new TreeNode();
    private TreeNode NodeMenu = new TreeNode();

    public FormScript() {
      InitializeComponent();
      InitializeDesign();
      InitSettings();
      InitTables();
      //
      ShowExplorer(false);
    }

    /// <summary>
    /// InitSettings must run before the ActiveEditor calls here, because it adds the first tab's
    /// editor. When the node's Tag is a ClassScript, that file is loaded into the first tab and the
    /// explorer is hidden; otherwise the explorer is shown.
    /// </summary>
    public FormScript(TreeNode iValue) {
      InitializeComponent();
      InitializeDesign();
      InitSettings();
      InitTables();
      //
      setLink(ClassGlobal.getLink(iValue));
      if (iValue.Tag != null && iValue.Tag is ClassScript) {
        var script = iValue.Tag as ClassScript;
        tabControl2.SelectedTab.Text = Path.GetFileNameWithoutExtension(script.filename);
        ActiveEditor().setText(System.IO.File.ReadAllText(script.filename));
        ActiveEditor().FileName = script.filename;
        ShowExplorer(false);
      } else {
        ShowExplorer(true);
      }
    }

    /// <summary>
    /// The menu is shown if it is locked on or was left visible. One drop-down entry is appended
    /// per link from ClassGlobal.doLinks, after the designer's Connect, Disconnect and separator
    /// items.
    /// </summary>
    private void InitializeDesign() {
      menuStrip.Visible = Properties.Settings.Default.ViewMenuLock || Properties.Settings.Default.ViewMenuShow;
      //
      foreach (var link in ClassGlobal.doLinks()) {
        var item = new ToolStripMenuItem();
        item.Text = link.Text;
        item.Tag = link.Tag;
        item.Click += Server_Click;
        doServer.DropDownItems.Add(item);
      }
      Explorer.SelectionChange += OnSelectionChange;
    }
    private void OnSelectionChange(object sender, ucExplorer.SelectionChangeEventArgs e) {
      var name = e.name;
    }
    /// <summary>
    /// Only changes the selected link; no session is created until doConnect runs.
    /// </summary>
    private void Server_Click(object sender, EventArgs e) {
      if (sender is ToolStripMenuItem && (sender as ToolStripMenuItem).Tag != null && (sender as ToolStripMenuItem).Tag is ClassLink)
        setLink((sender as ToolStripMenuItem).Tag as ClassLink);
    }
    /// <summary>
    /// A null link resets the button caption to "Connect" and clears the explorer's link.
    /// </summary>
    private void setLink(ClassLink iServer) {
      if (iServer != null) {
        Server = iServer;
        Explorer.setLink(Server);
        doServer.Text = Server.name;
        doServer.Image = Properties.Resources.earth_connection;
      } else {
        Server = null;
        Explorer.setLink(null);
        doServer.Text = "Connect";
        doServer.Image = Properties.Resources.earth_connection;
      }
    }
    /// <summary>
    /// The toolbar toggle's check mark, the search box and the find button all follow the panel's
    /// collapsed state.
    /// </summary>
    private void ShowExplorer(bool iShow) {
      splitContainer.Panel1Collapsed = !iShow;
      ViewTree.Checked = !splitContainer.Panel1Collapsed;
      FindText.Visible = !splitContainer.Panel1Collapsed;
      doFind.Visible = !splitContainer.Panel1Collapsed;
    }
    /// <summary>
    /// Resyncs the toolbar with the panel's current state without changing it.
    /// </summary>
    private void ShowExplorer() {
      FindText.Visible = !splitContainer.Panel1Collapsed;
      ViewTree.Checked = !splitContainer.Panel1Collapsed;
      doFind.Visible = !splitContainer.Panel1Collapsed;
    }

    /// <summary>
    /// Puts the first editor into tpFirst and restores the explorer's visibility from the saved
    /// setting.
    /// </summary>
    private void InitSettings() {
      var script = new ucScript();
      script.Dock = DockStyle.Fill;
      tpFirst.Controls.Add(script);
      //
      splitContainer.Panel1Collapsed = !Properties.Settings.Default.ViewExplorer;
      ViewTree.Checked = Properties.Settings.Default.ViewExplorer;
      FindText.Visible = Properties.Settings.Default.ViewExplorer;
    }
    private void InitTables() {
    }

    /// <summary>
    /// The checks are separate ifs rather than else-ifs, so each sender runs only the block that
    /// matches it. Some blocks call back in with doConnect.
    /// </summary>
    private void action_click(object sender, EventArgs e) {
      if (sender == doNew) {
        // The "New" tab is always last, so Count-1 is its index. With "Script 1" and "New", index
        // is 1, "Script 2" goes in at 1, and "New" moves to 2. Selecting the inserted tab raises
        // SelectedIndexChanged, which acts only for tpNew, so no second tab is added.
        var index = tabControl2.TabPages.Count-1;
        tabControl2.TabPages.Insert(index, String.Format("Script {0}", index+1));
        tabControl2.SelectedTab = tabControl2.TabPages[index];
        //
        var script = new ucScript();
        script.Dock = DockStyle.Fill;
        tabControl2.TabPages[index].Controls.Add(script);
      }
      // Runs on DropDownOpening so the check marks are refreshed each time the menu opens.
      if (sender == MenuView) {
        doViewSeleniumDriver.Checked = Properties.Settings.Default.ViewSeleniumCmd;
        doViewExplorer.Checked = !splitContainer.Panel1Collapsed;
      }
      if (sender == ViewTree || sender == doViewExplorer) {
        // The stored value is the current collapsed flag, which is the opposite of what is shown.
        // If the panel is collapsed (true), ViewExplorer becomes true and ShowExplorer(true)
        // expands it. The setting is saved, so the next window opens the same way.
        Properties.Settings.Default.ViewExplorer = splitContainer.Panel1Collapsed;
        Properties.Settings.Default.Save();
        ShowExplorer(Properties.Settings.Default.ViewExplorer);
      }
      if (sender == doViewSeleniumDriver) {
        Properties.Settings.Default.ViewSeleniumCmd = !Properties.Settings.Default.ViewSeleniumCmd;
        Properties.Settings.Default.Save();
      }
      //
      if (sender == doRun || sender == doMenuRun) {
        if (Script != null && !BWScript.IsBusy) {
          var script = (tabControl2.SelectedTab.Controls[0] as ucScript).getScript();
          if (String.IsNullOrEmpty(script)) {
            MessageBox.Show("No script to run!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
          } else {
            script = script.Replace("\t", "  ");
            ScriptEditor = ActiveEditor();
            BWScript.RunWorkerAsync(script);
          }
        } else if (Script == null) {
          if (MessageBox.Show("You have to connect!" + Environment.NewLine + "Do you want?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            action_click(doConnect, new EventArgs());
          }
        }
      }
      // Same as Run, except that tab characters are sent unchanged.
      if (sender == doMenuRunAll) {
        if (Script != null && !BWScript.IsBusy) {
          var script = (tabControl2.SelectedTab.Controls[0] as ucScript).getScript();
          if (String.IsNullOrEmpty(script)) {
            MessageBox.Show("No script to run!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
          } else {
            ScriptEditor = ActiveEditor();
            BWScript.RunWorkerAsync(script);
          }
        } else if (Script == null) {
          if (MessageBox.Show("You have to connect!" + Environment.NewLine + "Do you want?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            action_click(doConnect, new EventArgs());
          }
        }
      }
      // A session is created only when none exists and a server is selected. A constructor error
      // that mentions the ChromeDriver version offers to open the driver download page and the
      // application folder.
      if (sender == doConnect) {
        if (Script == null) {
          try {
            if (Server != null)
              Script = new ClassNowScript(Server.link);
            else
              MessageBox.Show("Select server!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          } catch (Exception ex) {
            if (ex.Message.IndexOf("This version of ChromeDriver") > 0) {
              if (MessageBox.Show(ex.Message + "\n\nGo to download page?", "Error!", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes) {
                Process.Start("https://chromedriver.chromium.org/downloads");
                Process.Start(Application.StartupPath);
              }
            } else {
              MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
        } else {
          if (MessageBox.Show("Stop active script and exit?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            return;
        }
      }
      // Ends the session with Destroy(false), whereas Stop and closing the window call Dispose.
      if (sender == doDisconnect) {
        if (Script != null) {
          Script.Destroy(false);
          Script = null;
        }
      }
      //
      if (sender == doOpen) {
        // Loads the file into the current tab, replacing its text. The tab is renamed to the file
        // name without its extension, and the path is remembered for Save.
        if (openFileDialogJS.ShowDialog() == DialogResult.OK) {
          if (File.Exists(openFileDialogJS.FileName)) {
            var fileSaveStr = File.ReadAllText(openFileDialogJS.FileName);
            tabControl2.SelectedTab.Text = Path.GetFileNameWithoutExtension(openFileDialogJS.FileName);
            ActiveEditor().setText(fileSaveStr);
            ActiveEditor().FileName = openFileDialogJS.FileName;
          } else {
            MessageBox.Show(String.Format("Error, do not exsits file {0}", openFileDialogJS.FileName), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }
        }
      }
      if (sender == doSave) {
        // Writes straight to the remembered file if it exists; otherwise this acts like Save As
        // with the dialog prefilled. Encoding.UTF8 writes a byte-order mark at the start of the
        // file.
        if (File.Exists(ActiveEditor().FileName)) {
          File.WriteAllText(ActiveEditor().FileName, ActiveEditor().getText(), Encoding.UTF8);
        } else {
          if (!String.IsNullOrEmpty(ActiveEditor().FileName))
            saveFileDialogJS.FileName = ActiveEditor().FileName;
          if (saveFileDialogJS.ShowDialog() == DialogResult.OK) {
            File.WriteAllText(saveFileDialogJS.FileName, ActiveEditor().getText(), Encoding.UTF8);
            tabControl2.SelectedTab.Text = Path.GetFileNameWithoutExtension(saveFileDialogJS.FileName);
            ActiveEditor().FileName = saveFileDialogJS.FileName;
          }
        }
      }
      if (sender == doSaveAs) {
        if (!String.IsNullOrEmpty(ActiveEditor().FileName))
          saveFileDialogJS.FileName = ActiveEditor().FileName;
        if (saveFileDialogJS.ShowDialog() == DialogResult.OK) {
          File.WriteAllText(saveFileDialogJS.FileName, ActiveEditor().getText(), Encoding.UTF8);
          tabControl2.SelectedTab.Text = Path.GetFileNameWithoutExtension(saveFileDialogJS.FileName);
          ActiveEditor().FileName = saveFileDialogJS.FileName;
        }
      }
      if (sender == doExit) {
        Close();
      }
      if (sender == doFindClear) {
        // Clearing the box raises TextChanged, so with active finding on, Explorer.setFind is also
        // called with empty text.
        FindText.Clear();
        FindText.Focus();
        Explorer.clearFind();
      }
      if (sender == doFindPasteGo) {
        // Setting Text raises TextChanged. The explicit setFind makes the search run even when
        // active finding is off.
        FindText.Text = Clipboard.GetText();
        Explorer.setFind(FindText.Text);
      }
      if (sender == doFindActive) {
        // Controls whether TreeSearch_TextChanged searches on every keystroke.
        Properties.Settings.Default.FindActive = !Properties.Settings.Default.FindActive;
        Properties.Settings.Default.Save();
      }
      if (sender == doStop || sender == doMenuStop) {
        // Stopping ends the browser session, as closing the window does, and keeps the window.
        if (BWScript.IsBusy && MessageBox.Show("Stop active script and exit?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
          return;
        // When no run is in progress, the session is disposed without asking.
        if (Script != null) {
          Script.Dispose();
          Script = null;
        }
      }
    }
    /// <summary>
    /// Asks only while a run is in progress. Answering No cancels the close and keeps the session.
    /// </summary>
    private void FormScript_FormClosing(object sender, FormClosingEventArgs e) {
      if (BWScript.IsBusy)
        if (MessageBox.Show("Stop active script and exit?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) {
          e.Cancel = true;
          return;
        }
      if (Script != null) {
        Script.Dispose();
        Script = null;
      }
    }
    /// <summary>
    /// Each tab holds its editor as its first control, as added by InitSettings, doNew and
    /// tabControl2_SelectedIndexChanged. Returns null when no tab is selected or that control is
    /// not a ucScript.
    /// </summary>
    private ucScript ActiveEditor() {
      if (tabControl2.SelectedTab != null && tabControl2.SelectedTab.Controls.Count>0 && tabControl2.SelectedTab.Controls[0] is ucScript)
        return tabControl2.SelectedTab.Controls[0] as ucScript;
      return null;
    }

    /// <summary>
    /// Runs on the worker thread. ReportProgress(1) signals the start so the UI thread can switch
    /// the buttons and set the editor's wait state. On success, the three files are written next to
    /// the temporary file from GetTempFileName, with extensions appended, and the base path is
    /// reported with 100. On failure, the error is returned through e.Result for
    /// RunWorkerCompleted.
    /// </summary>
    private void BWScript_DoWork(object sender, DoWorkEventArgs e) {
      BWScript.ReportProgress(1);
      string html, result;
      Exception error;
      var arg = e.Argument != null ? e.Argument.ToString():"";
      ScriptLast = arg;
      if (Script.Start(arg, out html, out result, out error)) {
        var tmp = Path.GetTempFileName();
        ScriptLastFile = tmp;
        System.IO.File.WriteAllText(tmp + ".html", html);
        System.IO.File.WriteAllText(tmp + ".txt", result);
        System.IO.File.WriteAllText(tmp + ".js", arg);
        BWScript.ReportProgress(100, tmp);
      } else
        e.Result = error;
    }
    /// <summary>
    /// Only the values 1 (started) and 100 (finished) are used. setResult receives the base
    /// temporary path without an extension.
    /// </summary>
    private void BWScript_ProgressChanged(object sender, ProgressChangedEventArgs e) {
      if (e.ProgressPercentage == 1) {
        doRun.Enabled = false;
        doStop.Enabled = true;
        ScriptEditor.setWait();
      }
      if (e.ProgressPercentage == 100) {
        ScriptEditor.setResult(e.UserState.ToString());
      }
    }
    private void BWScript_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
      doRun.Enabled = true;
      doStop.Enabled = false;
      // Stop, Disconnect or closing the window during the run end the session and leave Script
      // null; the run's failure is then not reported.
      if (Script != null && e.Result is Exception) {
        var err = e.Result as Exception;
        // A true result from setError leads to an offer to rebuild the session. The old session is
        // destroyed and doConnect is run again.
        if (ScriptEditor.setError(err)) {
          if (MessageBox.Show("You have to connect!" + Environment.NewLine + "Do you want?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
            if (Script != null)
              Script.Destroy(false);
            Script = null;
            action_click(doConnect, new EventArgs());
          }
        }
      }
    }

    /// <summary>
    /// Explorer navigation and actions
    /// </summary>
    private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
      // For a node whose Tag is a DataRow, the row's name column is passed to the active editor's
      // setPaste. Any exception, such as a missing column or no editor, is ignored.
      if (e.Node.Tag != null && e.Node.Tag is DataRow) {
        try {
          var row = e.Node.Tag as DataRow;
          ActiveEditor().setPaste(row["name"].ToString());
        } catch (Exception) {
        }
      } else {
        //history block
        if (e.Node.Parent != null && e.Node.Parent.Parent != null && e.Node.Parent.Parent == NodeHistory) {
          var tmp = e.Node.ToolTipText.Replace("_", "\\");
        }
      }
    }
    /// <summary>
    /// With active finding off, searching happens only through Paste &amp; Go.
    /// </summary>
    private void TreeSearch_TextChanged(object sender, EventArgs e) {
      if (Properties.Settings.Default.FindActive)
        Explorer.setFind(FindText.Text);
    }

    private void tabControl2_SelectedIndexChanged(object sender, EventArgs e) {
      // Selecting the trailing "New" tab creates a tab in front of it instead. With "Script 1",
      // "Script 2" and "New", index is 2, and "Script 3" is inserted at 2 and selected.
      if (tabControl2.SelectedTab == tpNew) {
        var index = tabControl2.TabPages.Count - 1;
        tabControl2.TabPages.Insert(index, String.Format("Script {0}", index + 1));
        tabControl2.SelectedTab = tabControl2.TabPages[index];
        //
        var script = new ucScript();
        script.Dock = DockStyle.Fill;
        tabControl2.TabPages[index].Controls.Add(script);
      }
    }

    private void FormScript_KeyDown(object sender, KeyEventArgs e) {
      // KeyPreview lets the form see keys first. Any key pressed with Alt toggles the menu unless
      // it is locked on, and the shown state is saved for InitializeDesign to restore.
      if (e.Alt && !Properties.Settings.Default.ViewMenuLock) {
        menuStrip.Visible = !menuStrip.Visible;
        Properties.Settings.Default.ViewMenuShow = menuStrip.Visible;
        Properties.Settings.Default.Save();
      }
    }

    /// <summary>
    /// Also runs on the panel's VisibleChanged event. The box takes the panel width left after the
    /// two buttons: 242 - (23 + 32) = 187. AutoSize is turned off so the size is kept, and errors
    /// during layout are ignored.
    /// </summary>
    private void splitContainerCode_Panel1_Resize(object sender, EventArgs e) {
      try {
        FindText.AutoSize = false;
        var width = splitContainer.Panel1.Width - (ViewTree.Width + doFind.Width);
        // Mono lays a hosted box out at its preferred size, the width of its text, so the width
        // is also given as the box's minimum.
        FindText.TextBox.MinimumSize = new Size(width, 0);
        FindText.Size = new Size(width, 25);
      } catch (Exception) {
      }
    }
  }
}
