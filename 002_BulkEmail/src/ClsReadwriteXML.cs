/*
 * Keeps a list of mail-account records in XMLMailtoSMS.xml, stored in the assembly's folder. Each
 * record is one SMS element under a SentSMS root, holding user name, password, server, port,
 * choice, value, filter, IMAP and POP flags as attributes, followed by numbered MobileNo
 * attributes. WriteXML creates the file on first use and appends a record; the other methods find
 * records by their UserName attribute, then edit, remove, list or count them, or return them as
 * DataTables. WriteXML, GetStoreXML and DeleteAllSentNo reuse the shared doc field, while the rest
 * load a fresh local document on each call. Most methods catch and log exceptions and return
 * whatever they had built; countid and CheckUserName let exceptions rise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Data;
using System.Windows.Forms;


namespace BulkEmail
{
    class ClsReadwriteXML
    {
        /// <summary>
        /// Shared by WriteXML, GetStoreXML and DeleteAllSentNo. Each Load replaces its whole
        /// content, so only what was saved to disk carries over from one call to the next.
        /// </summary>
        XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Exceptions caught in this class are passed to this logger, opened on Log.txt in the
        /// application startup folder.
        /// </summary>
        clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0L);

        #region WriteXMl
        FileStream fs;
        FileInfo fileinfo;
        /// <summary>
        /// Folder of the executing assembly; the data file is placed here, which need not be the
        /// working directory.
        /// </summary>
        static string strpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        string strFilename = strpath + "\\XMLMailtoSMS.xml";
        
       


        /// <summary>
        /// Scratch fields: RootNode and UserNode are overwritten by each write or load, and the
        /// string fields hold the attributes of the node GetStoreXML is copying at that moment.
        /// </summary>
        XmlNode RootNode;
        XmlNode UserNode;
        string strmobileno;
        string strUserNsme;
        string strPswd;
        string strServer;
        string strport;
        string strChoices;
        string strFilterid;
        string IsPOp;
        string IsIMap;
        public void WriteXML(string strServerName, string strPortNo, string strUsername, string strPwd, List<string> strmobileno, string strChoice, string UserChoice, string strFilter, string IsIMAP, string IsPOP)
        {
            try
            {
                // First run only: an empty file is created, then a document with just the
                // declaration and an empty SentSMS root is saved, so the Load below finds a root
                // to append to.
                if (!File.Exists(strFilename))
                {
                    fileinfo = new FileInfo(strFilename);
                    fs = fileinfo.Create();
                    fs.Close();
                    fs.Dispose();
                    XmlNode declNode = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                    doc.AppendChild(declNode);

                    RootNode = doc.CreateElement("SentSMS");
                    doc.AppendChild(RootNode);
                    doc.Save(strFilename);
                }

                doc.Load(strFilename);
                RootNode = doc.SelectSingleNode("/SentSMS");

                // Every call adds a new SMS element without checking existing user names, so a
                // repeated name gives a second record that the lookups below also see.
                UserNode = doc.CreateElement("SMS");

                XmlAttribute attUserName = doc.CreateAttribute("UserName");
                XmlAttribute attPassword = doc.CreateAttribute("Password");
                XmlAttribute attserver = doc.CreateAttribute("ServerName");
                XmlAttribute attPortno = doc.CreateAttribute("PortNo");
                XmlAttribute attchoice = doc.CreateAttribute("Choice");
                XmlAttribute attload = doc.CreateAttribute("Value");
                XmlAttribute attfilter = doc.CreateAttribute("Filter");
                XmlAttribute attIsImap = doc.CreateAttribute("IsImap");
                XmlAttribute attisPop = doc.CreateAttribute("IsPop");

                attUserName.InnerText = strUsername;
                attPassword.InnerText = strPwd;
                attserver.InnerText = strServerName;

                attPortno.InnerText = strPortNo;
                attchoice.InnerText = strChoice;
                attload.InnerText = UserChoice;
                attfilter.InnerText = strFilter;
                attIsImap.InnerText = IsIMAP;
                attisPop.InnerText = IsPOP;
                // The append order fixes each attribute's position: UserName at 0 through IsPop at
                // 8, with numbers from 9 on. The positional GetAttributesByUsername() overload
                // relies on this.
                UserNode.Attributes.Append(attUserName);
                UserNode.Attributes.Append(attPassword);
                UserNode.Attributes.Append(attserver);
                UserNode.Attributes.Append(attPortno);
                UserNode.Attributes.Append(attchoice);
                UserNode.Attributes.Append(attload);
                UserNode.Attributes.Append(attfilter);
                UserNode.Attributes.Append(attIsImap);
                UserNode.Attributes.Append(attisPop);

                // j counts only non-blank numbers, so numbering has no gaps: { "555", " ", "777" }
                // gives MobileNo0=555 and MobileNo1=777. A null entry throws on Trim, and nothing
                // is saved.
                int j = 0;
                foreach (string st in strmobileno)
                {
                    if (st.Trim() != "")
                    {
                        string Str = j.ToString();
                        XmlAttribute attsent = doc.CreateAttribute("MobileNo" + Str);
                        attsent.InnerText = st;
                        UserNode.Attributes.Append(attsent);
                        j = j + 1;
                    }
                }

                RootNode.AppendChild(UserNode);
                doc.Save(strFilename);
            }
            catch (Exception e)
            {
               ObjLog.Write(e);
            }
        }
        #endregion

        #region StoreXml
        DataTable StoredSMS;
        /// <summary>
        /// Reads the path it is given, not the class's own file, and makes one row per SMS element
        /// anywhere in the document. Only MobileNo0 is copied and the Value attribute is left out.
        /// An element missing any attribute read here, such as MobileNo0 when every number was
        /// blank, throws; the exception is logged and the rows built so far are returned.
        /// </summary>
        public DataTable GetStoreXML(string Paths)
        {
            try
            {
                // A new table on each call, so tables already handed to callers are not changed.
                StoredSMS = new DataTable();
                StoredSMS.Columns.Add("UserName");
                StoredSMS.Columns.Add("Password");
                StoredSMS.Columns.Add("ServerName");
                StoredSMS.Columns.Add("PortNo");
                StoredSMS.Columns.Add("Choice");
                StoredSMS.Columns.Add("Filter");
                StoredSMS.Columns.Add("IsImap");
                StoredSMS.Columns.Add("IsPop");
                StoredSMS.Columns.Add("MobileNo");

                doc.Load(Paths);
                RootNode = doc.SelectSingleNode("/SentSMS");

                DataRow _DtRow;
                foreach (XmlNode nd in doc.GetElementsByTagName("SMS"))
                {

                    strUserNsme = nd.Attributes["UserName"].Value.ToString();
                    strPswd = nd.Attributes["Password"].Value.ToString();
                    strServer = nd.Attributes["ServerName"].Value.ToString();
                    strport = nd.Attributes["PortNo"].Value.ToString();
                    strChoices = nd.Attributes["Choice"].Value.ToString();
                    strFilterid = nd.Attributes["Filter"].Value.ToString();
                    IsIMap = nd.Attributes["IsImap"].Value.ToString();
                    IsPOp = nd.Attributes["IsPop"].Value.ToString();
                    strmobileno = nd.Attributes["MobileNo0"].Value.ToString();

                    _DtRow = StoredSMS.NewRow();
                    _DtRow["UserName"] = strUserNsme;
                    _DtRow["Password"] = strPswd;
                    _DtRow["ServerName"] = strServer;
                    _DtRow["PortNo"] = strport;
                    _DtRow["Choice"] = strChoices;
                    _DtRow["Filter"] = strFilterid;
                    _DtRow["MobileNo"] = strmobileno;
                    _DtRow["IsImap"] = IsIMap;
                    _DtRow["IsPop"] = IsPOp;
                    StoredSMS.Rows.Add(_DtRow);
                }
            }
            catch (Exception e)
            {
               ObjLog.Write(e);
            }
            return StoredSMS;
        }
        #endregion


       

       



        #region Delete All
        /// <summary>
        /// RemoveAll on the root also drops any attributes the root carries, while the declaration
        /// stays, leaving an empty SentSMS file. Same effect as RemoveAllChild, but through the
        /// shared doc.
        /// </summary>
        public void DeleteAllSentNo()
        {
            try
            {
                doc.Load(strFilename);
                RootNode = doc.SelectSingleNode("/SentSMS");
                RootNode.RemoveAll();
                doc.Save(strFilename);
            }
            catch (Exception e)
            {
               ObjLog.Write(e);
            }
        }

        #endregion

        DirectoryInfo dir = new DirectoryInfo(strpath + "\\SMS");
        string strfullpath=strpath+"\\SMS";


        #region Select each Node
        /// <summary>
        /// Returns the first element whose UserName matches exactly, comparing case by case;
        /// returns null when none matches or on any error. The node belongs to a local document, so
        /// editing it changes nothing on disk.
        /// </summary>
        public XmlNode GetNodeByUsername(string Username)
        {
            try
            {

                XmlDocument _Doc = new XmlDocument();
                _Doc.Load(strFilename);
                XmlNode _Node = _Doc.SelectSingleNode("/SentSMS");
                XmlNodeList _NodeList = _Node.ChildNodes;

                foreach (XmlNode nd in _NodeList)
                {
                  if (nd.Attributes["UserName"].Value.ToString() == Username)
                    {
                        return nd;
                    }
                }


            }
            catch (Exception e)
            {
               ObjLog.Write(e);
            }
            return null;
        }

        /// <summary>
        /// Gives the attribute values in stored order, so index 0 is UserName, index 5 is Value and
        /// numbers start at index 9. When several records share the name, their values are joined
        /// into one list.
        /// </summary>
        public List<string> GetAttributesByUsername(string Username)
        {
            List<string> lstAttributes = new List<string>();

            try
            {

                XmlDocument _Doc = new XmlDocument();
                _Doc.Load(strFilename);
                XmlNode _Node = _Doc.SelectSingleNode("/SentSMS");
                XmlNodeList _NodeList = _Node.ChildNodes;

                foreach (XmlNode nd in _NodeList)
                {
                  if (nd.Attributes["UserName"].Value.ToString() == Username)
	                    {

                        XmlAttributeCollection _att = nd.Attributes;
                        foreach (XmlAttribute att in _att)
                        {
                            lstAttributes.Add(att.InnerText.ToString());
                        }

                    }
                }


            }
            catch (Exception e)
            {
               ObjLog.Write(e);
            }
            return lstAttributes;
        }

        /// <summary>
        /// Columns are filled by attribute position, not by name, so this column order must follow
        /// the order WriteXML appends attributes. Filter lands in FilterId, and MobileNo0 to
        /// MobileNo3 in the last four columns; a fifth number on adds a column MobileNo4 and so on.
        /// </summary>
        public DataTable GetAttributesByUsername()
        {

            #region DataTable filling
            DataTable DTstore = new DataTable();
            DTstore.Columns.Add("UserName");
            DTstore.Columns.Add("Password");
            DTstore.Columns.Add("ServerName");
            DTstore.Columns.Add("PortNo");
            DTstore.Columns.Add("Choice");
            DTstore.Columns.Add("Value");
            DTstore.Columns.Add("FilterId");
            DTstore.Columns.Add("IsImap");
            DTstore.Columns.Add("IsPop");
            DTstore.Columns.Add("MobileNo0");
            DTstore.Columns.Add("MobileNo1");
            DTstore.Columns.Add("MobileNo2");
            DTstore.Columns.Add("MobileNo3");

            
            #endregion



            try
            {
                DataRow _DtRow;
                XmlDocument _Doc = new XmlDocument();
                _Doc.Load(strFilename);
                XmlNode _Node = _Doc.SelectSingleNode("/SentSMS");
                XmlNodeList _NodeList = _Node.ChildNodes;

                foreach (XmlNode nd in _NodeList)
                {
                    // A record with fewer attributes than columns leaves its trailing cells as
                    // DBNull.
                    _DtRow = DTstore.NewRow();
                    int i = 0;
                     XmlAttributeCollection _att = nd.Attributes;
                        foreach (XmlAttribute att in _att)
                        {
                            if (i == DTstore.Columns.Count)
                            {
                                DTstore.Columns.Add("MobileNo" + (i - 9));
                            }
                            _DtRow[i] = att.InnerText.ToString();
                            i = i + 1;
                        }


                    DTstore.Rows.Add(_DtRow);
                }
            }
            catch (Exception e)
            {
              ObjLog.Write(e);
            }
            return DTstore;
        }


        /// <summary>
        /// Items must follow this layout: 0 UserName, 1 Password, 2 ServerName, 3 PortNo, 4 Choice,
        /// 5 Filter, 6 IsImap, 7 IsPop, then numbers from 8 on; Value is never changed. Every
        /// record with the old name is updated. The file is saved once after the loop, so any
        /// exception, such as a list with fewer than nine items, loses all edits.
        /// </summary>
        public void ChangeNodeByUserName(string Username, List<string> Items)
        {
            try
            {
                XmlDocument _Doc = new XmlDocument();
                _Doc.Load(strFilename);
                XmlNode _Node = _Doc.SelectSingleNode("/SentSMS");
                XmlNodeList _NodeList = _Node.ChildNodes;

                foreach (XmlNode nd in _NodeList)
                {
                  if (nd.Attributes["UserName"].Value.ToString() == Username)
                    {
                     nd.Attributes["UserName"].Value = Items[0].ToString();
                     nd.Attributes["Password"].Value = Items[1].ToString();
                     nd.Attributes["ServerName"].Value = Items[2].ToString();
                     nd.Attributes["PortNo"].Value = Items[3].ToString();
                     nd.Attributes["Choice"].Value = Items[4].ToString();
                     nd.Attributes["Filter"].Value = Items[5].ToString();
                     nd.Attributes["IsImap"].Value = Items[6].ToString();
                     nd.Attributes["IsPop"].Value = Items[7].ToString();


                        // Exactly nine items set only MobileNo0, even to a blank. With ten or
                        // more, item b goes to MobileNo(b-8): for eleven items, entries 8, 9 and
                        // 10 go to MobileNo0, 1 and 2. A blank item still advances a, so that slot
                        // keeps its old value instead of being cleared.
                        if (Items.Count > 9)
                        {
                            int a = 0;

                            for (int b = 8; b < Items.Count; b++)
                            {

                                if (Items[b].ToString() != "")
                                {
                                    try
                                    {
                                        // When MobileNoN is absent, the indexer returns null and
                                        // setting Value throws; the catch then appends it as a new
                                        // attribute, so a record's list can grow. Fewer items
                                        // never remove attributes.
                                        nd.Attributes["MobileNo" + a.ToString()].Value = Items[b].ToString();
                                    }
                                    catch
                                    {
                                        XmlAttribute attsent;
                                       attsent = _Doc.CreateAttribute("MobileNo" + a);
                                        attsent.InnerText = Items[b].ToString();
                                        nd.Attributes.Append(attsent);
                                    }


                                }
                                a = a + 1;

                            }

                        }
                        else
                        {
                            nd.Attributes["MobileNo0"].Value = Items[8].ToString();
                        }
                    }
                }
                _Doc.Save(strFilename);
            }
            catch (Exception e)
            {
              ObjLog.Write(e);
            }
        }




        /// <summary>
        /// One entry per record in file order, with duplicates kept. A record without UserName
        /// stops the list there, after the exception is logged.
        /// </summary>
        public List<string> FillUserName()
        {
            List<string> lstUserName = new List<string>();
            try
            {
                XmlDocument _Doc = new XmlDocument();
                _Doc.Load(strFilename);
                XmlNode _Node = _Doc.SelectSingleNode("/SentSMS");
                XmlNodeList _NodeList = _Node.ChildNodes;

                foreach (XmlNode nd in _NodeList)
                {
                    lstUserName.Add(nd.Attributes["UserName"].Value.ToString());
                }
            }
            catch (Exception e)
            {
              ObjLog.Write(e);
            }
            return lstUserName;
        }


        /// <summary>
        /// A missing file (a fresh install) counts 0; a malformed one raises to the caller.
        /// </summary>
        public int countid()
        {

            if (!File.Exists(strFilename)) return 0;
            XmlDocument _Doc = new XmlDocument();
            _Doc.Load(strFilename);
            XmlNode _Node = _Doc.SelectSingleNode("/SentSMS");
            return _Node.ChildNodes.Count;

        }

        public void RemoveNode(string UserName)
        {

            try
            {
                XmlDocument _Doc = new XmlDocument();
                _Doc.Load(strFilename);
                XmlNode _Node = _Doc.SelectSingleNode("/SentSMS");
                XmlNodeList _NodeList = _Node.ChildNodes;
                // Removing from the live child list while looping over it is why the loop breaks
                // at once; only the first matching record is removed, even when the name repeats.
                foreach (XmlNode nd in _NodeList)
                {
                  if (nd.Attributes["UserName"].Value.ToString() == UserName)
                    {
                        _Node.RemoveChild(nd);
                        break;
                    }
                }
                // Saved even when nothing matched, which rewrites the file unchanged.
                _Doc.Save(strFilename);
            }
            catch (Exception e)
            {
               ObjLog.Write(e);
            }

        }



        /// <summary>
        /// Same result as DeleteAllSentNo, but on a local document, leaving the shared doc as it
        /// was.
        /// </summary>
        public void RemoveAllChild()
        {
            try
            {
                XmlDocument _Doc = new XmlDocument();
                _Doc.Load(strFilename);
                XmlNode _Node = _Doc.SelectSingleNode("/SentSMS");
                _Node.RemoveAll();
                _Doc.Save(strFilename);
            }
            catch (Exception e)
            {
               ObjLog.Write(e);
            }
        }

        #endregion


        #region CheckifUserExist
        /// <summary>
        /// A missing file (a fresh install) gives false; a malformed one raises to the caller.
        /// </summary>
        public bool CheckUserName(string UserName)
        {
            // Reset to the default path before the check, so this method always reads the file in
            // the assembly folder.
            strFilename = strpath + "\\XMLMailtoSMS.xml";
            if (!File.Exists(strFilename)) return false;
            XmlDocument _Doc = new XmlDocument();
            _Doc.Load(strFilename);
            XmlNode _Node = _Doc.SelectSingleNode("/SentSMS");
            XmlNodeList _NodeList = _Node.ChildNodes;

            foreach (XmlNode nd in _NodeList)
            {
                // Ordinal string comparison, so "Admin" and "admin" count as different users. A
                // record without UserName throws to the caller.
                if (nd.Attributes["UserName"].Value.ToString() == UserName)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }


}
