/*
 * Holds a script's identity, taken from a data row's sys_id and name columns, or from a file path,
 * where the full path serves as both sys_id and filename and name is the file name without its
 * extension.
 */
using System.Data;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft;
using System.Web;

namespace callalio.explorer.windows.Classes
{
    public class ClassScript
    {
        public string sys_id;
        public string name;
        public string filename;
        public DataSet cache;
        public DataRow row;

        public ClassScript()
        {
            sys_id = "";
            name = "";
        }

        public ClassScript(DataRow iRow)
        {
            row = iRow;
            sys_id = iRow["sys_id"].ToString();
            name = iRow["name"].ToString();
        }

        public ClassScript(string iFileName)
        {
            sys_id = iFileName;
            filename = iFileName;
            name = Path.GetFileNameWithoutExtension(iFileName);
        }
    }
}
