// Stand-in for the ScintillaNET editor control, a native Windows control that no registry here
// serves: a plain multi-line text box with only the members ucScript uses.
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Scintilla : TextBox
    {
        public Scintilla()
        {
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 9F);
        }

        public int CurrentPosition
        {
            get { return SelectionStart; }
        }

        public void InsertText(int position, string text)
        {
            Text = Text.Insert(position, text);
            SelectionStart = position + text.Length;
        }
    }
}
