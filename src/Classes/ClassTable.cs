/*
 * Represents one table of a link together with its own cache of related data tables. Its identity
 * comes from a data row or from a fragment in the form ToXML writes. The cache is a DataSet saved
 * as a temp-folder XML file named by the link's sys_id, a '-', and the table's sys_id. doLoad
 * either reads that file or fetches every entry of the LinkLoadTable setting, doLoadItem refreshes
 * a single named table, and doSave writes the current cache back; doNode and doNodeItem then turn
 * cached tables into tree nodes whose children carry ClassItem tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft;
using System.Xml.Linq;
using System.Web;

namespace callalio.explorer.windows.Classes
{
    public class ClassTable
    {

        public string sys_id;
        public string name;
        public DataSet cache;
        public DataRow row;

        public ClassTable()
        {
            sys_id = "";
            name = "";
        }

        public ClassTable(DataRow iRow)
        {
            row = iRow;
            sys_id = iRow["sys_id"].ToString();
            name = iRow["name"].ToString();
        }

        /// <summary>
        /// Reads back what ToXML produces; a fragment that lacks a tag leaves that field empty.
        /// </summary>
        public ClassTable(string iXML)
        {
            sys_id = getXmlValue(iXML, "sys_id");
            name = getXmlValue(iXML, "name");
        }

        /// <summary>
        /// The same tag scan as in ClassItem: the text from just after the first opening tag up to
        /// the next closing tag, or empty if either tag is missing.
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

        /* LINK */
        public void doSave(ClassLink iLink)
        {
            // Overwrites the file with the current cache, which must already be loaded.
            string iCache = Path.GetTempPath() + iLink.sys_id + "-" + this.sys_id + ".xml";
            cache.DataSetName = "cache";
            cache.WriteXml(iCache);
        }

        /// <summary>
        /// Reads only the file and never fetches; without the file, the cache is a new empty
        /// DataSet.
        /// </summary>
        public void doLoad(ClassLink iLink)
        {
            cache = new DataSet();
            cache.DataSetName = "cache";
            string iCache = Path.GetTempPath() + iLink.sys_id + "-" + this.sys_id + ".xml";
            if (File.Exists(iCache))
            {
                cache.ReadXml(iCache);
                cache.DataSetName = "cache";
            }


        }

        public void doLoad(bool iForce, ClassLink iLink)
        {

            //Setting Cache
            cache = new DataSet();
            cache.DataSetName = "cache";

            //Getting System Configurations       from Cache
            string iCache = Path.GetTempPath() + iLink.sys_id + "-" + this.sys_id + ".xml";
            if (!iForce && File.Exists(iCache))
            {
                cache.ReadXml(iCache);
            }
            else
            {

                // Entries are "Table|URL|OrderColumn", separated by ';'; a missing URL becomes
                // empty, a missing order column defaults to "name", and empty entries, such as the
                // one after a trailing ';', are skipped.
                string[] iParameters = Properties.Settings.Default.LinkLoadTable.Split(';');
                foreach (string iParameter in iParameters)
                {
                    if (iParameter != "")
                    {
                        try
                        {
                            string[] iParameterParms = iParameter.Split('|');
                            string iParameterParmsTable = 0 < iParameterParms.Length ? iParameterParms[0].Trim() : "";
                            string iParameterParmsURL = 1 < iParameterParms.Length ? iParameterParms[1].Trim() : "";
                            string iParameterParmsOrder = 2 < iParameterParms.Length ? iParameterParms[2].Trim() : "name";

                            // Each "{name}" in the URL becomes this table's name, so "x?t={name}"
                            // for table "task" reads "x?t=task".
                            iParameterParmsURL = iParameterParmsURL.Replace("{name}", this.name);

                            DataTable iTable = ClassGlobal.getWebTable(iLink, iParameterParmsURL);
                            //Set Table Name
                            iTable.TableName = iParameterParmsTable;
                            //Sort
                            if (iParameterParmsOrder != "" && 0 < iTable.Rows.Count)
                            {
                                // Sorting is skipped for empty tables or an empty order column; if
                                // it throws, the unsorted table is kept and only the message goes
                                // to the console. The name is set again on what getSort returns,
                                // because that is the table stored.
                                try
                                {
                                    iTable = ClassGlobal.getSort(iTable, iParameterParmsOrder);
                                    iTable.TableName = iParameterParmsTable;
                                }
                                catch (Exception iException) { Console.Write(iException.Message); }
                            }
                            //Adicionar
                            if (cache.Tables[iParameterParmsTable] != null)
                            {
                                // A later entry with the same table name replaces the earlier one.
                                cache.Tables.Remove(iParameterParmsTable);
                            }
                            cache.Tables.Add(iTable);
                        }
                        catch (Exception iException)
                        {
                            Console.Write(iException.Message);
                        }
                    }
                }
                cache.DataSetName = "cache";
                // The file is written only when at least one table loaded, so a refresh in which
                // every fetch fails leaves the earlier file untouched.
                if (0 < cache.Tables.Count)
                {
                    cache.WriteXml(iCache);
                }
            }
        }

        /// <summary>
        /// Loads a single item table, first from the file if nothing is in memory, so that the file
        /// keeps the other items; without iForce, an item already cached is not fetched again.
        /// </summary>
        public void doLoadItem(bool iForce, ClassLink iLink, string iItemName, string iItemURL, string iColName)
        {

            string iCacheTab = Path.GetTempPath() + iLink.sys_id + "-" + this.sys_id + ".xml";
            // The file is read only when nothing is in memory, so a cache already loaded by doLoad
            // is kept and extended rather than replaced.
            if (cache == null && File.Exists(iCacheTab))
            {
                cache = new DataSet();
                cache.DataSetName = "cache";
                cache.ReadXml(iCacheTab);
            }

            if (!iForce && (cache != null && cache.Tables[iItemName] != null)) {
                return;
            }

            if (cache == null) {
                cache = new DataSet();
                cache.DataSetName = "cache";
            }

            // Unlike doLoad there is no catch here, so a failed fetch or sort reaches the caller
            // before the cache or the file changes.
            DataTable iTable = ClassGlobal.getWebTable(iLink, iItemURL);
            if (0 < iTable.Rows.Count)
            {
                iTable = ClassGlobal.getSort(iTable, iColName);
            }
            iTable.TableName = iItemName;
            if (cache.Tables[iItemName] != null)
            {
                cache.Tables.Remove(iItemName);
            }
            cache.Tables.Add(iTable);
            cache.DataSetName = "cache";
            // The whole cache is written, not just this item, which keeps the other items in the
            // file.
            cache.WriteXml(iCacheTab);
        }

        /// <summary>
        /// Builds one root per LinkLoadTable entry from the cache, with one child per row labelled
        /// by the entry's order column; a root with no cached table has no children. An entry that
        /// throws, such as one whose column is missing or any entry when cache is null, is left
        /// out, so a null cache yields an empty array.
        /// </summary>
        public TreeNode[] doNode()
        {
            string[] iParameters = Properties.Settings.Default.LinkLoadTable.Split(';');
            List<TreeNode> iNodes = new List<TreeNode>();
            for (int i = 0; i < iParameters.Length; i++)
            {
                string iParameter = iParameters[i];
                if (iParameter != "")
                {
                    try
                    {
                        string[] iParameterParms = iParameter.Split('|');
                        string iParameterParmsTable = 0 < iParameterParms.Length ? iParameterParms[0].Trim() : "";
                        string iParameterParmsURL = 1 < iParameterParms.Length ? iParameterParms[1].Trim() : "";
                        string iParameterParmsOrder = 2 < iParameterParms.Length ? iParameterParms[2].Trim() : "name";
                        //
                        TreeNode iNode = new TreeNode();
                        iNode.Text = iParameterParmsTable;
                        iNode.Tag = iParameterParmsTable;
                        iNode.ImageKey = iParameterParmsTable;
                        iNode.SelectedImageKey = iParameterParmsTable;

                        if (cache.Tables.Contains(iParameterParmsTable))
                        {
                            foreach (DataRow iRow in cache.Tables[iParameterParmsTable].Rows)
                            {
                                TreeNode iChild = new TreeNode();
                                iChild.Text = iRow[iParameterParmsOrder].ToString();
                                iChild.Tag = new ClassItem(iRow);
                                iChild.ImageKey = "element";
                                iChild.SelectedImageKey = "element";
                                iChild.ToolTipText = iRow[iParameterParmsOrder].ToString();
                                iNode.Nodes.Add(iChild);
                            }
                        }
                        iNodes.Add(iNode);
                    }
                    catch (Exception iException)
                    {
                        Console.Write(iException.Message);

                    }
                }
            }
            return iNodes.ToArray();
        }

        /// <summary>
        /// Builds the same kind of node for one named table; a null cache or a missing table gives
        /// a childless node, but a column missing from iColName throws.
        /// </summary>
        public TreeNode doNodeItem(string iItemName, string iColName)
        {
            TreeNode iNode = new TreeNode();
            iNode.Text = iItemName;
            iNode.Tag = iItemName;
            iNode.ImageKey = iItemName;
            iNode.SelectedImageKey = iItemName;
            if (cache != null)
            {
                DataTable iTable;
                if ((iTable = cache.Tables[iItemName]) != null)
                {
                    foreach (DataRow iRow in iTable.Rows)
                    {
                        TreeNode iChild = new TreeNode();
                        iChild.Text = iRow[iColName].ToString();
                        iChild.Tag = new ClassItem(iRow);
                        iChild.ImageKey = "element";
                        iChild.SelectedImageKey = "element";
                        iChild.ToolTipText = iRow[iColName].ToString();
                        iNode.Nodes.Add(iChild);
                    }
                }
            }
            return iNode;
        }

        /// <summary>
        /// A value type: copying it copies every field, while Data still refers to the same
        /// DataTable.
        /// </summary>
        public struct DataFind
        {
            public string SiteRef;
            public string TableName;
            public string OrderName;
            public bool OrderAsc;
            public string FilterName;
            public string FilterSN;
            public int RefreshMin;
            public DateTime RefreshLast;
            public int NotifyType;
            public string NotifyMsg;
            public string XmlFile;
            public int Offset;
            public int Limit;
            public DataTable Data;
        }

    }

}
