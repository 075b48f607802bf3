using System;
using System.Windows.Forms;

namespace callalio.explorer.windows
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // ListView groups (the explorer panel's List view) are drawn only with visual styles.
            Application.EnableVisualStyles();
            ClassGlobal.doInit();
            Application.Run(new FormExplorer());
        }
    }
}
