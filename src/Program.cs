using System;
using System.Windows.Forms;

namespace callalio.explorer.windows
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ClassGlobal.doInit();
            Application.Run(new FormExplorer());
        }
    }
}
