/*
 * Holds a sys_id and name plus an optional Tag object. It is built empty, from a ClassTable, or
 * from a DataRow whose sys_class_name decides whether Tag becomes a ClassTable rebuilt from the
 * row's "row" column.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;

namespace callalio.explorer.windows.Classes
{
    public class ClassFav
    {
        public string sys_id;
        public string name;

        public object Tag;

        public ClassFav()
        {
            this.Tag = null;
            this.name = "";
            this.sys_id = "";
        }

        public ClassFav(ClassTable iTable)
        {
            this.Tag = iTable;
            this.name = iTable.name;
            this.sys_id = iTable.sys_id;
        }

        public ClassFav(DataRow iRow)
        {
            // A DBNull cell passes the null check and becomes an empty string through ToString.
            this.name = iRow["name"] != null ? iRow["name"].ToString() : "";
            this.sys_id = iRow["sys_id"] != null ? iRow["sys_id"].ToString() : "";
            string sClass = iRow["sys_class_name"].ToString();
            // Tag stays null for any other class name.
            if (sClass== "callalio.explorer.windows.Classes.ClassTable")
            {
                this.Tag = new ClassTable(iRow["row"].ToString());
            }
        }
    }
}
