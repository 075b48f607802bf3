/*
 * Pairs a Scintilla editor with a read-only output box in a horizontal split, so a script and the
 * output of its run show together. setText loads text while holding Loading true, which keeps
 * ChangeEvent quiet. User edits and setPaste raise ChangeEvent through Editor_TextChanged. A run
 * is shown by calling setWait first, then either setResult with the base path of its output file
 * or setError with the exception. showResult hides or shows the output pane.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OpenQA.Selenium;
using ScintillaNET;

namespace callalio.explorer.windows.Classes
{
    /// <summary>
    /// Script editor with a result pane below it, one per script tab of FormScript and per script
    /// field of FormView.
    /// </summary>
    public class ucScript : UserControl
    {
        public string FileName;
        public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
        public event ChangeEventHandler ChangeEvent;
        private bool Loading;

        private IContainer components;
        private SplitContainer Split;
        private Scintilla Editor;
        private TextBox Result;

        public ucScript()
        {
            InitializeComponent();
        }
        public void setText(string iText)
        {
            // Text set by the program is not an edit, so ChangeEvent is not raised.
            Loading = true;
            Editor.Text = iText;
            Loading = false;
        }
        public string getText()
        {
            return Editor.Text;
        }
        public string getScript()
        {
            return Editor.Text;
        }
        public void setPaste(string iText)
        {
            // Inserting counts as an edit: Loading is false here, so the TextChanged that follows
            // raises ChangeEvent.
            Editor.InsertText(Editor.CurrentPosition, iText);
        }
        public void setWait()
        {
            Result.ForeColor = SystemColors.GrayText;
            Result.Text = "Running...";
        }
        /// <summary>
        /// iPath is the base name of the run's files; iPath + ".txt" holds the output.
        /// </summary>
        public void setResult(string iPath)
        {
            Result.ForeColor = SystemColors.WindowText;
            // For iPath run\a the output is read from run\a.txt; a missing file throws to the
            // caller.
            Result.Text = File.ReadAllText(iPath + ".txt");
        }
        /// <summary>
        /// Returns true when the browser session itself failed and has to be rebuilt. A missing
        /// element only means the page was not the script page.
        /// </summary>
        public bool setError(Exception iError)
        {
            Result.ForeColor = Color.DarkRed;
            Result.Text = iError.Message;
            // NotFoundException derives from WebDriverException, so it has to be excluded
            // explicitly; an exception from outside Selenium also gives false.
            return iError is WebDriverException && !(iError is NotFoundException);
        }
        public void showResult(bool iShow)
        {
            Split.Panel2Collapsed = !iShow;
        }
        private void Editor_TextChanged(object sender, EventArgs e)
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot cause a null invocation.
            ChangeEventHandler handler = ChangeEvent;
            if (!Loading && handler != null)
            {
                handler(this, new ChangeEventArgs());
            }
        }
        public class ChangeEventArgs : EventArgs
        {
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
            components = new Container();
            Split = new SplitContainer();
            Editor = new Scintilla();
            Result = new TextBox();
            Split.Panel1.SuspendLayout();
            Split.Panel2.SuspendLayout();
            Split.SuspendLayout();
            SuspendLayout();

            Split.Dock = DockStyle.Fill;
            Split.Location = new Point(0, 0);
            Split.Name = "Split";
            Split.Orientation = Orientation.Horizontal;
            Split.Panel1.Controls.Add(Editor);
            Split.Panel2.Controls.Add(Result);
            Split.Size = new Size(500, 400);
            Split.SplitterDistance = 280;
            Split.TabIndex = 0;

            Editor.BorderStyle = BorderStyle.None;
            Editor.Dock = DockStyle.Fill;
            Editor.Name = "Editor";
            Editor.TabIndex = 0;
            Editor.TextChanged += Editor_TextChanged;

            Result.BorderStyle = BorderStyle.None;
            Result.Dock = DockStyle.Fill;
            Result.Multiline = true;
            Result.Name = "Result";
            Result.ReadOnly = true;
            Result.ScrollBars = ScrollBars.Both;
            Result.TabIndex = 1;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Split);
            Name = "ucScript";
            Size = new Size(500, 400);
            Split.Panel1.ResumeLayout(false);
            Split.Panel2.ResumeLayout(false);
            Split.Panel1.PerformLayout();
            Split.Panel2.PerformLayout();
            Split.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
