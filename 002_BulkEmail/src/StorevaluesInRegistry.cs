/*
 * Stores and checks licence-related values (licence key, serial number, software key, a single
 * character and a status string) under Software in three registry hives: CurrentConfig,
 * LocalMachine and ClassesRoot. Every value for a given software name goes into one subkey whose
 * path Subkeycreation derives from that name. Value names and most data are disguised before
 * writing, either with getHashcode (an uppercase-hex MD5) or with the Encryption character
 * shuffle. Each reader must rebuild the same name with the same transform its matching store
 * method used. Each public method catches every exception, logs it together with hardware
 * information from objlicense, and returns a fallback instead of rethrowing; most also show a
 * message box.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.IO;
using System.Security.Cryptography;
using System.Security;
using System.Windows.Forms;
namespace BulkEmail
{
    /// <summary>
    /// Each store method writes the same value into all three hives, and each read method scans all
    /// three in a fixed order, keeping whatever the last hive that holds the value name supplies.
    /// </summary>
    public class StorevaluesInRegistry
    {
        /// <summary>
        /// Set only inside the catch blocks, just before the error is logged, so it holds the
        /// hardware text from the most recent failure.
        /// </summary>
        private string hwinformations = "";
        private string Module = "";
        /// <summary>
        /// Used only in the catch blocks; its gethardwareinformation result is passed to the log
        /// entry together with the exception.
        /// </summary>
        clshwinforamtions objlicense = new clshwinforamtions();
        /// <summary>
        /// Created with every instance; the log path is the application's base directory plus
        /// Registrationlogfile\log.txt, so it depends on where the program runs from.
        /// </summary>
        clskeylog objlog = new clskeylog(System.AppDomain.CurrentDomain.BaseDirectory + "Registrationlogfile\\log.txt", 0);
        // encryption

        public string Encryption(string s)
        {
            // Builds the result four characters at a time, writing each block in the order second,
            // fourth, third, first; for example "abcdefgh" becomes "bdcafhge". Any tail shorter
            // than four characters is dropped, so "subkey" yields "ukbs" and a string shorter than
            // four characters yields an empty result.
            string p = "";
            // All four indices advance by 4 together, and the loop stops as soon as a full block
            // no longer fits, which is why leftover characters are skipped.
            for (int i = 0, j = 1, k = 2, l = 3; l < s.Length; i += 4, j += 4, k += 4, l += 4)
            {
                if (p.Length == s.Length)
                    return p;
                else
                    p = p + s[j] + s[l] + s[k] + s[i];
            }
            // A null argument throws on s.Length, so callers must pass a non-null string.
            return p;
        }

        #region gethashcode
        /// <summary>
        /// it used to encrypt the string to hashcode 
        /// </summary>
        /// <param name="sr"></param>
        /// <returns></returns>
        private string getHashcode(string sr)
        {
            // Create a new instance of the UnicodeEncoding class to 
            // convert the string into an array of Unicode bytes.
            System.Text.Encoder enc = System.Text.Encoding.Unicode.GetEncoder();
            // Convert the array of characters into a byte array.
            byte[] msgInBytes = new byte[sr.Length * 2];
            // Encoding.Unicode is UTF-16 little-endian at two bytes per code unit, so sr.Length *
            // 2 bytes exactly fits the output; the final true flushes the encoder's state. A null
            // sr throws before this point.
            enc.GetBytes(sr.ToCharArray(), 0, sr.Length, msgInBytes, 0, true);
            // Create a new instance of the MD5CryptoServiceProvider object.
            System.Security.Cryptography.MD5 objMD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Create an array to store the hash value in.
            byte[] hash = objMD5.ComputeHash(msgInBytes);
            // Create a String Builder to hold all of the chracters of our
            // hash value.
            StringBuilder sb = new StringBuilder();
            // For each byte contained in the hash array make a two character
            // hex digit out of it.
            for (int i = 0; i < hash.Length; i++)
            {
                // An MD5 hash is 16 bytes and "X2" writes each byte as two uppercase hex digits,
                // so every result is 32 characters. This is why chained calls, which hash the
                // previous hex string again, stay deterministic.
                sb.Append(hash[i].ToString("X2"));
            }
            // Return to the calling method the hex string of the hash.
            return sb.ToString();

        }
        #endregion
        #region store HardwareInfo
        /// <summary>
        /// Storing the information in registry using as a Componentcode
        /// </summary>
        /// <param name="Softwarename"></param>
        /// <param name="Licensekeyvalue"></param>
        /// <returns></returns>
        public string Storelicensekey(string Softwarename, Object licensekeyvalue)
        {
            // Any failure, such as a missing Software key or no write access to LocalMachine or
            // ClassesRoot, jumps to the catch. Hives already written keep their values, because
            // the writes are not undone.
            try
            {
                // The subkey path depends only on Softwarename, so every method handling the same
                // software name works in the same subkey.
                string subkey = Subkeycreation(Softwarename);
                string endcodename = "";
                string endcodestr1 = "";
                // The comparison below holds right after the assignment, so this block runs on
                // every call; the same pattern recurs for each hive throughout the class.
                RegistryKey RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    // OpenSubKey returns null when Software is missing, and opening it writable
                    // without the needed rights throws; both cases end in the catch.
                    RL1 = RL1.OpenSubKey("Software", true);
                    // CreateSubKey creates the path if it is absent and opens it if it exists, so
                    // repeated calls are harmless. The handle it returns is not kept, and the path
                    // is reopened writable on the next line.
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = getHashcode(Softwarename);
                    // The licence value name is a single MD5 of the software name. The status
                    // value (two rounds) and the serial-number value (four rounds) use more
                    // rounds, so all three can sit in the same subkey without overwriting each
                    // other.
                    endcodestr1 = getHashcode(licensekeyvalue.ToString());
                    RL1.SetValue(endcodename, endcodestr1);
                    RL1.Flush();

                }
                // LocalMachine is written second; on a machine where the caller lacks rights
                // there, CurrentConfig has already been updated before the exception.
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {

                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = getHashcode(Softwarename);
                    endcodestr1 = getHashcode(licensekeyvalue.ToString());
                    RL1.SetValue(endcodename, endcodestr1);
                    RL1.Flush();

                }
                // ClassesRoot is written last, and RL1 still points at its subkey when the method
                // reads back below.
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = getHashcode(Softwarename);
                    endcodestr1 = getHashcode(licensekeyvalue.ToString());
                    RL1.SetValue(endcodename, endcodestr1);
                    RL1.Flush();


                }
                // Reads the value back from the ClassesRoot subkey, with the written hash as the
                // default. On success the caller gets the hashed key, not the original licence
                // key.
                return (string)RL1.GetValue(endcodename, endcodestr1);
            }
            catch (Exception e)
            {
                // The hardware information is fetched only when something failed, and only to
                // enrich the log entry.
                hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry: Store licence key ",hwinformations);
                // The user sees the failure message, but the method still returns the exception
                // text, so a caller cannot tell failure from success by the type of the result.
                MessageBox.Show("The value could not be stored in File" + e.Message);
                return e.Message;
            }
        }
        #endregion

        #region checkspecial licensekey storeregistry
        /// <summary>
        /// store the serial number in registry
        /// </summary>
        /// <param name="Softwarename"></param>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public string storeSerialNumber(string Softwarename, Object serialNumber)
        {
            try
            {
                // Uses the same subkey as Storelicensekey, so the serial number and the licence
                // key end up side by side.
                string subkey = Subkeycreation(Softwarename);

                

                string endcodename = "";
                string endcodestr1 = "";
                
                string serialNumberByght1 = "";
                string serialNumberByght2 = "";
                string serialNumberByght3 = "";
                RegistryKey RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = getHashcode(Softwarename);
                     // The value name is MD5 applied four times in a row: the software name, then
                     // each previous 32-character hex result. getSerialNumber rebuilds exactly
                     // this chain to find the value.
                     serialNumberByght1 = getHashcode(endcodename);
                     serialNumberByght2 = getHashcode(serialNumberByght1);
                     serialNumberByght3 = getHashcode(serialNumberByght2);
                    // The serial number itself is stored only as its MD5 hex, so it cannot be read
                    // back in its original form.
                    endcodestr1 = getHashcode(serialNumber.ToString());
                    RL1.SetValue(serialNumberByght3, endcodestr1);
                    RL1.Flush();

                }
                // Same four-round name and hashed data as in the CurrentConfig block, written to
                // LocalMachine.
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {

                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = getHashcode(Softwarename);
                    serialNumberByght1 = getHashcode(endcodename);
                    serialNumberByght2 = getHashcode(serialNumberByght1);
                     serialNumberByght3 = getHashcode(serialNumberByght2);
                    endcodestr1 = getHashcode(serialNumber.ToString());
                    RL1.SetValue(serialNumberByght3, endcodestr1);
                    RL1.Flush();

                }
                // ClassesRoot is written last, so the read-back below comes from this hive.
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = getHashcode(Softwarename);
                    serialNumberByght1 = getHashcode(endcodename);
                    serialNumberByght2 = getHashcode(serialNumberByght1);
                     serialNumberByght3 = getHashcode(serialNumberByght2);
                    endcodestr1 = getHashcode(serialNumber.ToString());
                    RL1.SetValue(serialNumberByght3, endcodestr1);
                    RL1.Flush();


                }
                // Returns the stored MD5 of the serial number from the ClassesRoot subkey, or the
                // exception text from the catch.
                return (string)RL1.GetValue(serialNumberByght3, endcodestr1);
            }
            catch (Exception e)
            {
               // Same failure handling as Storelicensekey: collect hardware information, log it,
               // show a message and return e.Message.
               hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry: Store Serial Number ",hwinformations);
                MessageBox.Show("The Value could not be stored in File" + e.Message);
                return e.Message;
            }
        }
        #endregion


        #region subkey creation
        /// <summary>
        /// create the subkey using softwarename
        /// </summary>
        /// <param name="Softwarename"></param>
        /// <returns></returns>
        public string Subkeycreation(string Softwarename)
        {
            // The same software name always yields the same path, which is what lets every store
            // and read method meet in one subkey.
            string s = Softwarename;
            string startcode;
            string endcode;
            string endcodestr1;
            string encryptionendcode;
            string encryptionendcodestr1;
            string key1 = "subkey";
            string key2 = "subsubkey";

            // The first segment is MD5 applied twice to the software name: a 32-character
            // uppercase hex string.
            startcode = getHashcode(s);
            endcode = getHashcode(startcode); //String to hashcode
            // The last two segments come from fixed inputs, so they are identical for every
            // software name; only the first segment varies.
            encryptionendcode = Encryption(key1); // String to encryption
            encryptionendcodestr1 = Encryption(key2); // String to encryption
            // The C# literal "\\\\" is two backslash characters, so the three segments are joined
            // by a double backslash before being used as a registry path.
            string subkey = endcode + "\\\\" + encryptionendcode + "\\\\" + encryptionendcodestr1; // This can be used for storing the  key vaue 
            return subkey;
        }
        #endregion


        #region check HardwareInfo on reg
        /// <summary>
        /// Cheking the liscense key is stored  using component code
        /// </summary>
        /// <param name="sofwarename"></param>
        /// <param name="licensekeyvalue"></param>
        /// <returns></returns>
        public bool Checkbothlicensekey(string sofwarename, string licensekeyvalue)
        {
            // Unlike the store methods, this one never calls CreateSubKey. If the subkey is
            // missing in any hive, OpenSubKey returns null, GetValueNames throws, and the catch
            // returns false.
            try
            {
                string subkey = Subkeycreation(sofwarename);
                
                // Hives are read in the order CurrentConfig, ClassesRoot, LocalMachine. Each match
                // overwrites the previous one, so the last hive holding the value name decides the
                // result.
                RegistryKey RL1;
                string endcodestr1 = "";
                string endcodename = "";
                string returnvalue1 = "";
                string returnvalue2 = "";
                RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    // Registry key names are case-insensitive, so "software" opens the same key
                    // that the store methods write to as "Software".
                    RL1 = RL1.OpenSubKey("software", true);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    // Scans all value names for an exact match instead of calling GetValue
                    // directly; the outcome is the same as a direct lookup by name.
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodestr1 = getHashcode(licensekeyvalue);
                    endcodename = getHashcode(sofwarename);
                    // The name must equal MD5 of the software name, the layout Storelicensekey
                    // writes.
                    foreach (string str in strsubsubkey)
                    {
                        if (str == endcodename)
                        {
                            returnvalue2 = (string)RL1.GetValue(str);
                            returnvalue1 = str.ToString();
                        }
                    }
                }
                // A value found here replaces anything read from CurrentConfig.
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("software", true);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodestr1 = getHashcode(licensekeyvalue);
                    endcodename = getHashcode(sofwarename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == endcodename)
                        {
                            returnvalue2 = (string)RL1.GetValue(str);
                            returnvalue1 = str.ToString();
                        }
                    }
                }
                // LocalMachine is read last, so when it holds the value, its data decides the
                // result.
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {
                    RL1 = RL1.OpenSubKey("software", true);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodestr1 = getHashcode(licensekeyvalue);
                    endcodename = getHashcode(sofwarename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == endcodename)
                        {
                            returnvalue2 = (string)RL1.GetValue(str);
                            returnvalue1 = str.ToString();
                        }
                    }
                }
                // True only when the stored data equals MD5 of the given licence key. For example,
                // if LocalMachine holds the hash of a different key, the result is false even when
                // the other hives match.
                return (returnvalue2 == endcodestr1.ToString() && returnvalue1 == endcodename.ToString());

            }
            catch (Exception e)
            {
                // Missing subkeys and missing rights both land here and give false, which looks
                // the same as a key that does not match.
                hwinformations = objlicense.gethardwareinformation(sofwarename);
                objlog.Write(e, sofwarename,"Registry : Check both license key ",hwinformations);
                MessageBox.Show("Error in check both lic key" + e.Message);
                // A message box is shown even for the ordinary case of a licence that was never
                // stored.
                return false;
            }

        }


        #region check license Key is stored in registry

        /// <summary>
        /// checking the licencekey is available
        /// </summary>
        /// <param name="Softwarename"></param>
        /// <returns></returns>
        public bool checklicensekeyisavailable(string Softwarename)
        {
            try
            {
                // Returns true when any of the three hives holds a value named MD5 of the software
                // name. The stored data is not compared.
                string subkey = Subkeycreation(Softwarename);

                
                string endcodename = "";
                string returnvalue2 = "";
                string returnvalue1 = "";
                RegistryKey RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    // ClassesRoot and LocalMachine are checked with a null test first, so a
                    // missing subkey there is skipped instead of throwing.
                    RL1 = RL1.OpenSubKey("Software", true);

                    // A read-only probe: a null result means the subkey does not exist in this
                    // hive.
                    RegistryKey RK1 = RL1.OpenSubKey(subkey);
                    if (RK1 != null)
                    {

                        // Reopened writable, which needs write access to the hive even though only
                        // reads follow.
                        RL1 = RL1.OpenSubKey(subkey, true);
                        string[] getstrings = RL1.GetValueNames();
                        endcodename = getHashcode(Softwarename);
                        foreach (string s in getstrings)
                        {
                            if (s == endcodename)
                            {
                                returnvalue2 = (string)RL1.GetValue(s);
                                returnvalue1 = s.ToString();
                            }
                        }
                    }

                }
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RegistryKey RK1 = RL1.OpenSubKey(subkey);
                    if (RK1 != null)
                    {

                        RL1 = RL1.OpenSubKey(subkey, true);
                        string[] getstrings = RL1.GetValueNames();
                        endcodename = getHashcode(Softwarename);
                        foreach (string s in getstrings)
                        {
                            if (s == endcodename)
                            {
                                returnvalue2 = (string)RL1.GetValue(s);
                                returnvalue1 = s.ToString();
                            }
                        }
                    }
                }
                // CurrentConfig is handled differently from the other two hives. When the subkey
                // is missing, RL1 stays on the Software key itself and its own value names are
                // scanned.
                RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RegistryKey RK1 = RL1.OpenSubKey(subkey);
                    // The empty branch leaves RL1 pointing at Software rather than at the subkey.
                    if (RK1 == null)
                    {


                    }
                    else
                    {
                        RL1 = RL1.OpenSubKey(subkey, true);
                    }
                    endcodename = getHashcode(Softwarename);
                    // GetValueNames runs on whichever key RL1 now refers to: the subkey when it
                    // exists, otherwise Software.
                    string[] getstrings = RL1.GetValueNames();
                    foreach (string s in getstrings)
                    {
                        if (s == endcodename)
                        {
                            returnvalue2 = (string)RL1.GetValue(s);
                            returnvalue1 = s.ToString();
                        }
                    }
                }



                // The comparison uses the last computed hash of the name. If no hive supplied a
                // match, returnvalue1 is still empty and the result is false.
                return (returnvalue1 == endcodename.ToString());
            }
            catch (Exception e)
            {
              hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry : Check lisencekey is available",hwinformations);
                MessageBox.Show("license key is not available" + e.Message);
                // Any exception, including denied access to LocalMachine, gives false after the
                // message box.
                return false;
            }
        }

        #endregion
        #endregion

        #region Storesoftwarekey and get  values in registry

        /// <summary>
        /// This time it will return the software key value  it was stored in first
        /// </summary>
        /// <param name="Softwarename"></param>
        /// <param name="Softwarekeyvalue"></param>
        /// <returns></returns>
        public string storesoftwarekey(string Softwarename, Object Softwarekeyvalue)
        {
            try
            {
                // The software key uses the Encryption shuffle instead of MD5, so Getsoftwarekey
                // can find its value name by applying the same shuffle to the software name.
                string subkey = Subkeycreation(Softwarename);
                string endcodename = "";
                string endcodestr1 = "";
                RegistryKey RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    // Also creates a separate Protect key directly under Software in each hive.
                    // Nothing in this class writes to or reads from that key.
                    RL1.CreateSubKey("Protect");
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    // The value name is the shuffled software name. A name shorter than four
                    // characters shuffles to an empty string, and SetValue with an empty name
                    // writes the subkey's default value.
                    endcodename = Encryption(Softwarename);
                    // The key value is stored shuffled, and characters beyond the last full group
                    // of four are lost. For example, "ABCDEF" is stored as "BDCA".
                    endcodestr1 = Encryption(Softwarekeyvalue.ToString());
                    RL1.SetValue(endcodename, endcodestr1);
                    RL1.Flush();

                }
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {

                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey("Protect");
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = Encryption(Softwarename);
                    endcodestr1 = Encryption(Softwarekeyvalue.ToString());
                    RL1.SetValue(endcodename, endcodestr1);
                    RL1.Flush();

                }
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey("Protect");
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = Encryption(Softwarename);
                    endcodestr1 = Encryption(Softwarekeyvalue.ToString());
                    RL1.SetValue(endcodename, endcodestr1);
                    RL1.Flush();


                }
                // Returns the shuffled value from the ClassesRoot subkey, or the exception text on
                // failure.
                return (string)RL1.GetValue(endcodename, endcodestr1);
            }
            catch (Exception e)
            {
                hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry : Store Software key",hwinformations);
                MessageBox.Show("software key value could not be stored" + e.Message);
                return e.Message;
            }
        }


        #region checkbothsoftwarekey

        /// <summary>
        /// check method checking  the software key in both candition
        /// </summary>
        /// <param name="sofwarename"></param>
        /// <param name="softwarekey"></param>
        /// <returns></returns>
        public bool Checkbothsoftwarekey(string sofwarename, string softwarekey)
        {
            try
            {
                // Mirrors Checkbothlicensekey but uses the Encryption shuffle. The subkey must
                // already exist in every hive, or the resulting exception makes the method return
                // false.
                string subkey = Subkeycreation(sofwarename);
                
                RegistryKey RL1;
                string returnvalue1 = "";
                string returnvalue2 = "";
                string endcodename = "";
                string endcodestr1 = "";
                RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    // The lowercase "software" opens the same key as "Software", because registry
                    // names are case-insensitive.
                    RL1 = RL1.OpenSubKey("software", true);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    // The comparison value is the shuffle of the given key. Two keys that differ
                    // only in their dropped tail (for example "ABCDE" and "ABCDX") therefore match
                    // the same stored value.
                    endcodestr1 = Encryption(softwarekey);
                    endcodename = Encryption(sofwarename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == endcodename)
                        {
                            returnvalue2 = (string)RL1.GetValue(str);
                            returnvalue1 = str.ToString();
                        }
                    }
                }
                // As in the other readers, a match here replaces the CurrentConfig result.
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("software", true);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodestr1 = Encryption(softwarekey);
                    endcodename = Encryption(sofwarename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == endcodename)
                        {
                            returnvalue2 = (string)RL1.GetValue(str);
                            returnvalue1 = str.ToString();
                        }
                    }
                }

                // LocalMachine is read last, so its data decides the comparison whenever it holds
                // the value name.
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {
                    RL1 = RL1.OpenSubKey("software", true);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodestr1 = Encryption(softwarekey);
                    endcodename = Encryption(sofwarename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == endcodename)
                        {
                            returnvalue2 = (string)RL1.GetValue(str);
                            returnvalue1 = str.ToString();
                        }
                    }
                }
                // True only when the value name and data from the last matching hive equal the
                // shuffled software name and shuffled key.
                return (returnvalue2 == endcodestr1.ToString() && returnvalue1 == endcodename.ToString());



            }
            catch (Exception e)
            {
                hwinformations = objlicense.gethardwareinformation(sofwarename);
                objlog.Write(e, sofwarename,"Registry:Check both softwarekey",hwinformations);
                MessageBox.Show("Error in check both software key" + e.Message);
                return false;
            }
        }
        #endregion

        #region get Software key from registry

        /// <summary>
        /// getsoftwarekey in 3 candition( hiden it or not as a Administrator)
        /// </summary>
        /// <param name="Softwarename"></param>
        /// <returns></returns>
        public string Getsoftwarekey(string Softwarename)
        {
            try
            {
                // Returns the stored shuffled text as it is; the shuffle is not reversed, so the
                // caller gets the scrambled form of the key.
                string subkey = Subkeycreation(Softwarename);
                
                RegistryKey RL1;
                string endcodename = "";
                string returnvalue1 = "";
                // Order is ClassesRoot, CurrentConfig, LocalMachine. A later hive that holds the
                // value overrides an earlier one.
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    // CreateSubKey is called even though the method only reads, so a lookup
                    // creates the subkey when it is absent and needs write access to every hive.
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodename = Encryption(Softwarename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == endcodename)
                        {
                            // The cast throws if the stored data is not a string, and the catch
                            // then returns the exception text.
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }
                // Takes over the result when CurrentConfig also holds the value name.
                RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodename = Encryption(Softwarename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == endcodename)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }
                // LocalMachine has the final say when it holds the value.
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodename = Encryption(Softwarename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == endcodename)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }

                // An empty string means no hive held the value name.
                return returnvalue1.ToString();
            }
            catch (Exception e)
            {
               hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry : Get sofware key",hwinformations);
                MessageBox.Show("Error in get software key" + e.Message);
                // Returns the exception text, which a caller could mistake for a stored key.
                return e.Message;

            }
        }
        #endregion
        #endregion

        #region Store and get  Character

        /// <summary>
        /// Store character  in registry
        /// </summary>
        /// <param name="Softwarename"></param>
        /// <param name="character"></param>
        /// <returns></returns>
        public string storecharacter(string Softwarename, char character)
        {
            try
            {
                // Same subkey as the other values, but the value name here is the raw software
                // name, with no hashing or shuffling.
                string subkey = Subkeycreation(Softwarename);

                RegistryKey RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    // SetValue with a char stores it as a string value holding its ToString(), a
                    // one-character string, which is why Getcharacter can cast it to string.
                    RL1.SetValue(Softwarename, character);
                    RL1.Flush();

                }
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    // LocalMachine and ClassesRoot also get the unused Protect key; the
                    // CurrentConfig block above does not create it.
                    RL1.CreateSubKey("Protect");
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    RL1.SetValue(Softwarename, character);
                    RL1.Flush();

                }
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey("Protect");
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    RL1.SetValue(Softwarename, character);
                    RL1.Flush();


                }
                // Reads back from ClassesRoot. The cast to string works because the char was
                // written as a string value.
                return (string)RL1.GetValue(Softwarename, character);
            }
            catch (Exception e)
            {
                hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry: Store Charecter",hwinformations);
                MessageBox.Show("Error in store software key" + e.Message);
                return e.Message;
            }
        }

        /// <summary>
        /// getting the  registered character value from registry
        /// </summary>
        /// <param name="Softwarename"></param>
        /// <returns></returns>
        public char Getcharacter(string Softwarename)
        {
            try
            {
                // Reads ClassesRoot, then CurrentConfig, then LocalMachine, creating the subkey
                // where it is missing; the last hive that holds the value supplies the character.
                string subkey = Subkeycreation(Softwarename);
                
                RegistryKey RL1;
                string returnvalue1 = "";
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubkey = RL1.GetValueNames();
                    foreach (string str in strsubkey)
                    {
                        // Compares value names against the raw software name, matching the
                        // unhashed name storecharacter uses.
                        if (str == Softwarename)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }
                RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubkey = RL1.GetValueNames();
                    foreach (string str in strsubkey)
                    {
                        if (str == Softwarename)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubkey = RL1.GetValueNames();
                    foreach (string str in strsubkey)
                    {
                        if (str == Softwarename)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }




                // Convert.ToChar on a string requires exactly one character. If no hive held the
                // value, returnvalue1 is empty and the conversion throws, so the catch supplies
                // the fallback.
                return Convert.ToChar(returnvalue1.ToString());
            }
            catch (Exception e)
            {
                hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry: Get charecter",hwinformations);
                // Unlike most methods here, no message box is shown; every failure, including a
                // value that was never stored, returns the fixed character '8'.
                return Convert.ToChar('8');
            }
        }
        #endregion



        #region Expiredate lisenceKey checking
        /// <summary>
        /// checking the license key stored in registry
        /// </summary>
        public bool Expiredatechecklicensekey(string Softwarename, string Lisencekey)
        {
            try
            {
                string licensekeyvalue = Lisencekey;
                
                // Returns false as soon as any hive lacks the subkey. Otherwise it compares the
                // last hive's value with the licence-key layout Storelicensekey writes: a name of
                // MD5(software name) and data of MD5(key).
                string subkey = Subkeycreation(Softwarename);
                
                RegistryKey RL1;
                string endcodename = "";
                string returnvalue2 = "";
                string returnvalue1 = "";
                // Order is ClassesRoot, LocalMachine, CurrentConfig, the reverse of the order
                // Storelicensekey writes in.
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);

                    // A read-only probe for the subkey; the null check turns a missing subkey into
                    // a plain false with no message box.
                    RegistryKey RK1 = RL1.OpenSubKey(subkey);
                    if (RK1 == null)
                    {
                        // An early return: the hives after this one are not inspected.
                        return false;
                    }
                    else
                    {

                        RL1 = RL1.OpenSubKey(subkey, true);
                        string[] strsubsubkey = RL1.GetValueNames();

                        endcodename = getHashcode(Softwarename);
                        // The local licensekeyvalue is replaced with the hash of the given key,
                        // and the final comparison uses this hashed form.
                        licensekeyvalue = getHashcode(Lisencekey);
                        foreach (string ss in strsubsubkey)
                        {
                            if (ss == endcodename)
                            {

                                returnvalue2 = (string)RL1.GetValue(ss);
                                returnvalue1 = ss.ToString();
                            }
                        }
                    }
                }
                // LocalMachine must also contain the subkey, or the method returns false.
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RegistryKey RK1 = RL1.OpenSubKey(subkey);
                    if (RK1 == null)
                    {
                        return false;
                    }
                    else
                    {
                        RL1 = RL1.OpenSubKey(subkey, true);
                        string[] strsubsubkey = RL1.GetValueNames();

                        endcodename = getHashcode(Softwarename);
                        licensekeyvalue = getHashcode(Lisencekey);
                        foreach (string ss in strsubsubkey)
                        {
                            if (ss == endcodename)
                            {
                                returnvalue2 = (string)RL1.GetValue(ss);
                                returnvalue1 = ss.ToString();
                            }
                        }
                    }

                }
                // CurrentConfig is read last, so its value decides the comparison whenever it
                // holds the name.
                RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RegistryKey RK1 = RL1.OpenSubKey(subkey);
                    if (RK1 == null)
                    {
                        return false;
                    }
                    else
                    {
                        RL1 = RL1.OpenSubKey(subkey, true);
                        string[] strsubsubkey = RL1.GetValueNames();
                        endcodename = getHashcode(Softwarename);
                        licensekeyvalue = getHashcode(Lisencekey);
                        foreach (string ss in strsubsubkey)
                        {
                            if (ss == endcodename)
                            {
                                returnvalue2 = (string)RL1.GetValue(ss);
                                returnvalue1 = ss.ToString();
                            }
                        }
                    }
                }



                // Both the value name and the hashed data must match. If the last hive lacks the
                // value, returnvalue1 may still hold an earlier hive's match.
                return (returnvalue1 == endcodename.ToString() && returnvalue2 == licensekeyvalue.ToString());
            }
            catch (Exception e)
            {
               hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry: Expire Date checking lisencekey ",hwinformations);
                MessageBox.Show("license key is not available" + e.Message);
                // Errors such as denied access show a message and count as a failed check.
                return false;
            }
        }

        #endregion

        #region Store and get Status information

        /// <summary>
        /// it will be useful for encoding the status
        /// </summary>
        /// <param name="Softwarename"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public string storestatus(string Softwarename, Object status)
        {
            try
            {
                // The status value name is MD5 applied twice to the software name, keeping it
                // apart from the licence (one round) and serial (four rounds) names in the same
                // subkey.
                string subkey = Subkeycreation(Softwarename);
                string endcodename = "";
                string endcodestr1 = "";
                string keyname="";
                RegistryKey RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = getHashcode(Softwarename);
                    // Second MD5 round over the 32-character hex from the first round;
                    // Getsoftwarestatus rebuilds this same name.
                    keyname = getHashcode(endcodename);
                    // Unlike the other store methods, the status is written as plain
                    // status.ToString(), with no hashing or shuffling, so it can be read back as
                    // it was stored.
                    endcodestr1 = status.ToString();
                    RL1.SetValue(keyname, endcodestr1);
                    RL1.Flush();

                }
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {

                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = getHashcode(Softwarename);
                    keyname = getHashcode(endcodename);
                    endcodestr1 = status.ToString();
                    RL1.SetValue(keyname, endcodestr1);
                    RL1.Flush();

                }
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    endcodename = getHashcode(Softwarename);
                    keyname = getHashcode(endcodename);
                    endcodestr1 = status.ToString();
                    RL1.SetValue(keyname, endcodestr1);
                    RL1.Flush();


                }
                // Returns the status text read back from ClassesRoot, or the exception text on
                // failure.
                return (string)RL1.GetValue(keyname, endcodestr1);
            }
            catch (Exception e)
            {
               hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry:Store status",hwinformations);
                MessageBox.Show("The Status value could not be stored in File" + e.Message);
                return e.Message;
            }
        }


        /// <summary>
        /// getsoftwarestatus in 3 candition( hiden it or not as a Administrator)
        /// </summary>
        public string Getsoftwarestatus(string Softwarename)
        {
            try
            {
                // Mirrors storestatus: it rebuilds the two-round MD5 name and returns the plain
                // text from the last hive that holds it.
                string subkey = Subkeycreation(Softwarename);
                
                RegistryKey RL1;
                string endcodename = "";
                string encodestring = "";
                string returnvalue1 = "";
                // Order is ClassesRoot, CurrentConfig, LocalMachine; CreateSubKey in each block
                // means this read also needs write access.
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodename = getHashcode(Softwarename);
                    // Must stay identical to the name derivation in storestatus, or the value is
                    // never found.
                    encodestring = getHashcode(endcodename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == encodestring)
                        {
                            returnvalue1 = ((string)RL1.GetValue(str));
                        }
                    }
                }
                RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodename = getHashcode(Softwarename);
                    encodestring = getHashcode(endcodename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == encodestring)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }

                }
                // LocalMachine's value, when present, is what the caller receives.
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodename = getHashcode(Softwarename);
                    encodestring = getHashcode(endcodename);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == encodestring)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }


                // An empty string means no hive held a status for this software name.
                return returnvalue1.ToString();
            }
            catch (Exception e)
            {
               hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry :Get software status",hwinformations);
                MessageBox.Show("Error in get software status value" + e.Message);
                return e.Message;

            }
        }

        #endregion



        /// <summary>
        /// Reads the serial-number slot that storeSerialNumber writes. The result is the MD5 hex of
        /// the serial number, not the serial number itself.
        /// </summary>
        public string getSerialNumber(string Softwarename)
        {
            try
            {
                string subkey = Subkeycreation(Softwarename);
                
                RegistryKey RL1;
                string endcodename = "";
                string serialNumberByght1 = "";
                string serialNumberByght2 = "";
                string serialNumberByght3 = "";
                string returnvalue1 = "";
                // Same hive order as the other readers: ClassesRoot, CurrentConfig, LocalMachine,
                // with the subkey created where it is missing.
                RL1 = Registry.ClassesRoot;
                if (RL1 == Registry.ClassesRoot)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodename = getHashcode(Softwarename);
                    serialNumberByght1 = getHashcode(endcodename);
                    serialNumberByght2 = getHashcode(serialNumberByght1);
                    // The four-round MD5 chain must match storeSerialNumber exactly; changing the
                    // number of rounds in only one of the two methods breaks the lookup.
                    serialNumberByght3 = getHashcode(serialNumberByght2);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == serialNumberByght3)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }
                RL1 = Registry.CurrentConfig;
                if (RL1 == Registry.CurrentConfig)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodename = getHashcode(Softwarename);
                    serialNumberByght1 = getHashcode(endcodename);
                    serialNumberByght2 = getHashcode(serialNumberByght1);
                    serialNumberByght3 = getHashcode(serialNumberByght2);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == serialNumberByght3)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }
                RL1 = Registry.LocalMachine;
                if (RL1 == Registry.LocalMachine)
                {
                    RL1 = RL1.OpenSubKey("Software", true);
                    RL1.CreateSubKey(subkey);
                    RL1 = RL1.OpenSubKey(subkey, true);
                    string[] strsubsubkey = RL1.GetValueNames();
                    endcodename = getHashcode(Softwarename);
                    serialNumberByght1 = getHashcode(endcodename);
                    serialNumberByght2 = getHashcode(serialNumberByght1);
                    serialNumberByght3 = getHashcode(serialNumberByght2);
                    foreach (string str in strsubsubkey)
                    {
                        if (str == serialNumberByght3)
                        {
                            returnvalue1 = (string)RL1.GetValue(str);
                        }
                    }
                }

                // An empty string means no hive held the serial-number value.
                return returnvalue1.ToString();
            }
            catch (Exception e)
            {
                hwinformations = objlicense.gethardwareinformation(Softwarename);
                objlog.Write(e, Softwarename,"Registry : Get Serialnumber",hwinformations);
                // Like Getcharacter, failures are logged but no message box is shown; the caller
                // receives the exception text.
                return e.Message;

            }
        }

      
    }
}
