/*
 * Holds one record's sys_id and name, filled either from a data row, which also gives kind from
 * sys_class_name and keeps the row, or from a tag fragment in the form ToXML writes; the fragment
 * constructor leaves kind null and row unset, so only sys_id and name survive a round trip through
 * ToXML.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft;
using System.Web;

using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.IE;
using OpenQA.Selenium.Support.Events;

namespace callalio.explorer.windows.Classes
{
    public class ClassItem
    {
        public string sys_id;
        public string name;
        public string kind;
        public DataRow row;
        public DataRow meta;

        public ClassItem()
        {
            sys_id = "";
            name = "";
            kind = "";
        }

        public ClassItem(DataRow iRow)
        {
            row = iRow;
            sys_id = iRow["sys_id"].ToString();
            name = iRow["name"].ToString();
            kind = iRow["sys_class_name"].ToString();
        }

        public ClassItem(string iXML)
        {
            sys_id = getXmlValue(iXML, "sys_id");
            name = getXmlValue(iXML, "name");
        }

        /// <summary>
        /// Returns the text between the first opening tag and the next matching closing tag, or
        /// empty if either tag is missing; for
        /// "&lt;sys_id&gt;ab&lt;/sys_id&gt;&lt;name&gt;x&lt;/name&gt;" and "name", the value starts
        /// at 19+6=25 and the closing tag is at 26, giving "x".
        /// </summary>
        string getXmlValue(string iXML, string iName)
        {
            string iValue = string.Empty;

            int iStart = iXML.IndexOf(string.Format("<{0}>", iName));
            if (0 <= iStart)
            {
                iStart += string.Format("<{0}>", iName).Length;
                int iFinish = iXML.IndexOf(string.Format("</{0}>", iName), iStart);
                if (0 <= iStart && iStart <= iFinish)
                {
                    iValue = iXML.Substring(iStart, iFinish - iStart);
                }
            }
            return iValue;
        }

        public string ToXML()
        {
            return string.Format("<sys_id>{0}</sys_id><name>{1}</name>", sys_id, name);
        }

    }


}
