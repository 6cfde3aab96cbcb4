/*
 * Stores and looks up DES-encrypted license keys in an XML file under the system directory, at a
 * path derived from the software name. Each public method rebuilds the same path: MD5 of the name,
 * MD5 of that hex text, then two folder names reordered by Encryption, and a file named after the
 * second hash. createlicencekey creates the folders and file once and writes the first key.
 * appendlisencekey adds keys to an existing file, and checkkeyisavailable compares an encrypted
 * key with the stored ones. Failures are logged with hardware details, shown in a message box, and
 * turned into an error text or false.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography;

namespace BulkEmail
{
    class cls_xml_lisencekeyStorage
    {
        clshwinforamtions objlicense = new clshwinforamtions();
        private clskeylog objlog = new clskeylog(AppDomain.CurrentDomain.BaseDirectory + @"Registrationlogfile\log.txt", (long)0);
        string hwinformations = "";

        string Module = "";
        /// <summary>
        /// Used as both the DES key and the IV by Encrypt and Decrypt. DES needs exactly 8 bytes,
        /// and any change makes previously stored keys stop matching.
        /// </summary>
        public byte[] bytes = System.Text.Encoding.ASCII.GetBytes("CHANGEME");
        public string createlicencekey(string softwarename, string lisencekey)
        {
            string _encryptlisencekey = "";
            try
            {
                string contents = softwarename;
                string hascode;
                string hascode2;
                string subfolder1 = "subfolder";
                string subsubfolder1 = "subsubfolder";

                hascode = getHashcode(contents);
                hascode2 = getHashcode(hascode);

                string encr_sfol = Encryption(subfolder1);
                string encr_ssfol = Encryption(subsubfolder1);

                // Every public method builds this same relative path, so the file found by the
                // other two is the one created here.
                string folder_path = hascode2 + @"\\" + encr_sfol + @"\\" + encr_ssfol + @"\\";

                string dir_containsfolder;
                FileStream f1;
                string systemfolder = System.Environment.SystemDirectory;
                DirectoryInfo infolder = new DirectoryInfo(systemfolder);

                // CreateSubdirectory makes the whole nested chain and does nothing to folders that
                // already exist.
                dir_containsfolder = infolder.CreateSubdirectory(folder_path).ToString();

                System.IO.FileInfo xmlfileinfo = new FileInfo(dir_containsfolder + hascode2 + "2.dll");


                // When the file already exists nothing is written and the method returns an empty
                // string; it returns the encrypted key only on first creation.
                if (!xmlfileinfo.Exists)
                {
                    f1 = xmlfileinfo.Create();
                    string path = xmlfileinfo.ToString();

                    if (File.Exists(path))
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        XmlNode docNode = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                        xmldoc.AppendChild(docNode);

                        XmlNode productsNode = xmldoc.CreateElement("hukit");
                        xmldoc.AppendChild(productsNode);
                        
                        string subhukit = Encrypt("byrfd6sxbv");
                        XmlNode childNode = xmldoc.CreateElement("byrfd6sxbv");
                        productsNode.AppendChild(childNode);

                        XmlNode selectftsnode = xmldoc.SelectSingleNode("//byrfd6sxbv");

                        XmlElement root = xmldoc.DocumentElement;

                        _encryptlisencekey = Encrypt(lisencekey);
                        // The third argument of CreateNode is the namespace URI, so the encrypted
                        // key is stored as the element's namespace; checkkeyisavailable reads it
                        // back from NamespaceURI.
                        XmlNode productNode = xmldoc.CreateNode(XmlNodeType.Element, "jiuytgfr",_encryptlisencekey );
                        root.AppendChild(productNode);


                            // Save the document to a file.
                        f1.Close();
                        xmldoc.Save(path);
                    }
                }
                return _encryptlisencekey;
           }
            catch (Exception ex)
            {
                hwinformations = objlicense.gethardwareinformation(softwarename);
                objlog.Write(ex, softwarename, "xmllisencekeystorage: Create license key", hwinformations);
                MessageBox.Show("\n Error in Create lisencekey file" +ex.Message);
                return ex.Message;
            }

        }

        /// <summary>
        /// Encodes the text as UTF-16 little-endian, hashes it with MD5 and returns 32 upper-case
        /// hex characters.
        /// </summary>
        private string getHashcode(string sr)
        {//To get Hashing string to input string
            System.Text.Encoder enc = System.Text.Encoding.Unicode.GetEncoder();
            byte[] unicodeText = new byte[sr.Length * 2];
            enc.GetBytes(sr.ToCharArray(), 0, sr.Length, unicodeText, 0, true);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(unicodeText);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
            {
                sb.Append(result[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same group-of-four reordering as SystemInfo.EncryptMe. Example: "subfolder" gives
        /// "ufbsledo" with the final "r" dropped, and "subsubfolder" gives "usbsbofudrel".
        /// </summary>
        public string Encryption(string s)
        {

            string output_str = "";

            for (Int32 i = 0, j = 1, k = 2, l = 3; l < s.Length; i += 4, j += 4, k += 4, l += 4)
            {
                if (output_str.Length == s.Length)
                    return output_str;
                output_str += s[j] + s[l].ToString() + s[k].ToString() + s[i].ToString();
             }
            return output_str;
            
        }

        /// <summary>
        /// Writes the text through the writer's default UTF-8 encoding and DES with padding, then
        /// returns Base64 of only the used part of the buffer. Example: a 10-byte key pads to 16
        /// bytes, which gives 24 Base64 characters. Null or empty input throws.
        /// </summary>
        public string Encrypt(string originalString)
        {
            if (String.IsNullOrEmpty(originalString))
            {
                throw new ArgumentNullException
                       ("The string which needs to be encrypted can not be null.");
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                cryptoProvider.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
            StreamWriter writer = new StreamWriter(cryptoStream);
            writer.Write(originalString);
            writer.Flush();
            // FlushFinalBlock writes the padded last block; without it the final partial block
            // would never reach memoryStream.
            cryptoStream.FlushFinalBlock();
            writer.Flush();
            return Convert.ToBase64String(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);

        }

      
        /// <summary>
        /// Reverses Encrypt with the same key and IV; text that is not Base64 throws
        /// FormatException, and data with the wrong key or padding throws CryptographicException.
        /// </summary>
        public string Decrypt(string cryptedString)
        {
            if (String.IsNullOrEmpty(cryptedString))
            {
                throw new ArgumentNullException
                   ("The string which needs to be decrypted can not be null.");
            }
            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(cryptedString));
            CryptoStream cryptoStream = new CryptoStream(memoryStream,
                cryptoProvider.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read);
            StreamReader reader = new StreamReader(cryptoStream);
            return reader.ReadToEnd();
        }

        public string appendlisencekey(string softwarename, string lisencekey)
        {
            string _encryptlisencekey = "";
            try
            {
                string contents = softwarename;
                string hascode;
                string hascode2;
                string subfolder1 = "subfolder";
                string subsubfolder1 = "subsubfolder";

                hascode = getHashcode(contents);
                hascode2 = getHashcode(hascode);

                string encr_sfol = Encryption(subfolder1);
                string encr_ssfol = Encryption(subsubfolder1);

                string folder_path = hascode2 + @"\\" + encr_sfol + @"\\" + encr_ssfol + @"\\";

                string systemfolder = System.Environment.SystemDirectory;
                DirectoryInfo infolder = new DirectoryInfo(systemfolder);

                string path = systemfolder + @"\" + folder_path + hascode2 + "2.dll";

                // A missing file is skipped and an empty string is returned.
                if (File.Exists(path))
                {
                    FileInfo tempFile = new FileInfo(path);
                    Stream stream = tempFile.OpenRead();

                    XmlDocument doc = new XmlDocument();
                    // A null resolver stops the load from fetching external DTDs or entities.
                    doc.XmlResolver = null;
                    doc.Load(path);

                    string hkn_encr = "byrfd6sxbv";
                    XmlNode selectftsnode = doc.SelectSingleNode(hkn_encr);
                    XmlElement root = doc.DocumentElement;  

                    _encryptlisencekey = Encrypt(lisencekey);
                    XmlNode productNode = doc.CreateNode(XmlNodeType.Element, "jiuytgfr", _encryptlisencekey);
                    root.AppendChild(productNode);

                    // The read stream must be closed before Save, which needs write access to the
                    // file.
                    stream.Close();
                    doc.Save(path);
                }
                return _encryptlisencekey;
            }
            catch (Exception ex)
            {
                hwinformations = objlicense.gethardwareinformation(softwarename);
                objlog.Write(ex, softwarename, "Xmllisencekey storate:Append lisencekey xml", hwinformations);
                MessageBox.Show("\n Error in Append lisencekey xml file" + ex.Message);
                return ex.Message;
            }
        }

        /// <summary>
        /// Encryption with a fixed key and IV is deterministic, so the same license key always
        /// yields the same text and a plain string comparison finds a stored match. A missing file
        /// leaves avialiblekey empty and returns false. An empty licensekey makes Encrypt throw,
        /// which ends in the message box and false.
        /// </summary>
        public bool checkkeyisavailable(string softwarename, string licensekey)
        {
            string _encryptlisencekey = "";
            string xnodeval = "";
            string avialiblekey = "";
            try
            {
                string p_softwarename = softwarename;
                string hascode;
                string hascode2;
                string subfolder1 = "subfolder";
                string subsubfolder1 = "subsubfolder";

                hascode = getHashcode(p_softwarename);
                hascode2 = getHashcode(hascode);

                string encr_sfol = Encryption(subfolder1);
                string encr_ssfol = Encryption(subsubfolder1);

                string folder_path = hascode2 + @"\\" + encr_sfol + @"\\" + encr_ssfol + @"\\";

                string systemfolder = System.Environment.SystemDirectory;
                DirectoryInfo infolder = new DirectoryInfo(systemfolder);
                string path = systemfolder + @"\" + folder_path + hascode2 + "2.dll";
                _encryptlisencekey = Encrypt(licensekey);
                if (File.Exists(path))
                {
                    FileInfo tempFile = new FileInfo(path);
                    Stream stream = tempFile.OpenRead();

                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(path);


                    XmlElement root = doc.DocumentElement;
                    XmlNodeList listofChapters = doc.GetElementsByTagName("jiuytgfr");
                    _encryptlisencekey = Encrypt(licensekey);
                    foreach (XmlNode nd in listofChapters)
                    {
                        xnodeval = nd.NamespaceURI;
                        if (xnodeval == _encryptlisencekey)
                        {
                            avialiblekey = xnodeval;
                        }
                    }
                    stream.Close();
                }
                return (avialiblekey == _encryptlisencekey);
            }
            catch (Exception ex)
            {
                hwinformations = objlicense.gethardwareinformation(softwarename);
                objlog.Write(ex, softwarename, "Xmllisencekeystorate : check key is available", hwinformations);
                MessageBox.Show("Error in check lisence key in xml File" + ex.Message);
                return false;
            }
        }
    }
}
