/*
 * Derives license keys from the hardware serials of attached USB drives and checks them against a
 * value kept in the registry. A key is built by DES-encrypting a serial, hashing that with
 * clsCryptography, and turning the hash into a prefixed key through getGeneratekey and HashMd5.
 * getkeys with a license value passes the serial whose generated key matches to the registry. The
 * verification methods compare the MD5 of each current serial with the registry value for the
 * software name. Errors are logged with hardware details through clskeylog.
 */
using System;
using System.Text;
using BulkEmail.ExportImport;

namespace BulkEmail
{
    public class clsUsbId
    {
        clsCryptography encrypt;
        clsUsbId objusbid;
        string strSoftwareName = clssoftwarename.softwarename;
        StorevaluesInRegistry objregistry = new StorevaluesInRegistry();
        xmlstorage objusb = new xmlstorage();
        clsUsbSerial serial = new clsUsbSerial();
        /// <summary>
        /// Key-generation failures are appended to log.txt in the Registrationlogfile folder under
        /// the base directory.
        /// </summary>
        clskeylog objlog = new clskeylog(AppDomain.CurrentDomain.BaseDirectory + @"Registrationlogfile\" + "log.txt", 0);
        clshwinforamtions objhwinfo = new clshwinforamtions();
        string hw = "";
        /// <summary>
        /// Cleared and refilled by GetAllUsbDrivesSoftwareKeys on each call.
        /// </summary>
        System.Collections.Generic.List<string> strListOfAllUsbDriveSoftwareKeys = new System.Collections.Generic.List<string>();
        public clsUsbId(string strSoftwareName)
        {
            this.strSoftwareName = strSoftwareName;
            // The argument only sets strSoftwareName; the clsCryptography instance is always built
            // from clssoftwarename.softwarename.
            encrypt = new clsCryptography(clssoftwarename.softwarename);
        }

        /// <summary>
        /// Generates a key from the hash of the encrypted hardware serial
        /// </summary>
        /// <param name="strHardwareSerial"></param>
        /// <returns></returns>
        public string GenerateKey(string strHardwareSerial)
        {
            // Only the trimmed serial feeds the result, so " ABC " and "ABC" give the same key.
            string str = strHardwareSerial.Trim() + clssoftwarename.softwarename;// my public string for generate key
            string strencrypt = encrypt.DesEncrypt(strHardwareSerial.Trim());
            string strhashcode = encrypt.getHashcode(strencrypt);

            return strhashcode;
        }
        public string GenerateKey(string strHardwareSerial, string softwarename, char typeofkey) //Generate key using available characters
        {
            string str = strHardwareSerial.Trim() + strSoftwareName;// my public string for generate key
            string strencrypt = encrypt.DesEncrypt(strHardwareSerial.Trim());
            string strhashcode = encrypt.getHashcode(strencrypt);
            string strgeneratekey = getGeneratekey(typeofkey, softwarename, strhashcode);
            return strgeneratekey;
        } // generate key using available characters

        //Get generate key using the Character
        public string getGeneratekey(char CharacterTypeOfkey, string softwarename, string hashresult)
        {
            string str = "";
            try
            {
                string strnew = "";

                // Only 'Z' is handled. Any other character leaves strnew empty, so the Substring
                // calls below throw and the catch logs the error and returns "".
                switch (CharacterTypeOfkey)
                {
                    case 'Z':
                        strnew = HashMd5("Z3Z4" + softwarename + hashresult + "Z3Z4");
                        break;
                }
                // HashMd5 yields 32 hex characters. The key is the type character followed by
                // characters 0-6, 8-15, 16-23 and 24-31, skipping character 7, so it is 32
                // characters long: "Z" plus 31 hex digits.
                str = CharacterTypeOfkey + "" + strnew.Substring(0, 7) + "" + strnew.Substring(8, 8) + "" + strnew.Substring(16, 8) + "" + strnew.Substring(24, 8);// final value-----UniqueIDkey
            }
            catch (Exception ex)
            {
                hw = objhwinfo.gethardwareinformation(softwarename);
                objlog.Write(ex, softwarename, "getgenerate key", hw);
            }
            return str;
        } 
        //Hash Md5 Convertion..........
        public string HashMd5(string stringvalue)
        {
            // Encodes the text as UTF-16 little-endian, two bytes per char, so a 5-character input
            // hashes 10 bytes.
            Encoder enc = System.Text.Encoding.Unicode.GetEncoder();
            byte[] unicodeText = new byte[stringvalue.Length * 2];
            enc.GetBytes(stringvalue.ToCharArray(), 0, stringvalue.Length, unicodeText, 0, true);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] result = md5.ComputeHash(unicodeText);
            StringBuilder sb = new StringBuilder();
            for (Int32 x = 0; x < result.Length; x++)
            {
                // Each of the 16 digest bytes becomes two uppercase hex digits, giving a
                // 32-character string.
                sb.Append(result[x].ToString("X2"));
            }
            return sb.ToString();
        } 
        /// <summary>
        /// Returns the shared list instance, so a later call clears the list an earlier caller
        /// still holds.
        /// </summary>
        public System.Collections.Generic.List<string> GetAllUsbDrivesSoftwareKeys()
        {

            strListOfAllUsbDriveSoftwareKeys.Clear();

            foreach (string strUSBDriveHardwareSerial in serial.GetAllUsbSerials())
            {
                strListOfAllUsbDriveSoftwareKeys.Add(GenerateKey(strUSBDriveHardwareSerial));
            }
            return strListOfAllUsbDriveSoftwareKeys;
        }
        /// <summary>
        /// Checks each drive in turn against the registry value for softwarename and returns true
        /// on the first match. It returns false if no drive matches or none is found.
        /// </summary>
        public Boolean CompareAndVerifyKey(string softwarename)
        {
            foreach (string strUSBDriveHardwareSerial in serial.GetAllUsbSerials())
            {
                // The pause comes before every comparison, so three drives with no match take
                // about 2.4 seconds before false is returned.
                System.Threading.Thread.Sleep(800);
                string strGeneratedKey = HashMd5(strUSBDriveHardwareSerial);
                string strGivenKey = objregistry.getSerialNumber(softwarename);
                if (strGeneratedKey == strGivenKey)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same check, but the serial list comes from GetAllUsbSerials(baloon) and the registry
        /// entry is read for clssoftwarename.softwarename.
        /// </summary>
        public Boolean CompareAndVerifyKey(string strInputKey, string baloon)
        {
            foreach (string strUSBDriveHardwareSerial in serial.GetAllUsbSerials(baloon))
            {
                System.Threading.Thread.Sleep(800);
                string strGeneratedKey = HashMd5(strUSBDriveHardwareSerial);
                string strGivenKey = objregistry.getSerialNumber(clssoftwarename.softwarename);
                if (strGeneratedKey == strGivenKey)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Every serial whose generated key equals licensekeyvalue is passed to storeSerialNumber,
        /// and the license value is returned; if none match, the result is "". Errors show a
        /// message box and are logged.
        /// </summary>
        public string getkeys(string softwarename, char typeofkey, string licensekeyvalue)
        {
            string getkey = "";
            try
            {
                foreach (string strUSBDriveHardwareSerial in serial.GetAllUsbSerials())
                {
                    if (licensekeyvalue == GenerateKey(strUSBDriveHardwareSerial, softwarename, typeofkey))
                    {
                        objregistry.storeSerialNumber(softwarename, strUSBDriveHardwareSerial);
                        getkey = licensekeyvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in Getkeys" + ex.Message);
                hw = objhwinfo.gethardwareinformation(softwarename);
                objlog.Write(ex, softwarename, "getkeys overloading", hw);
            }
            return getkey;
        }

        /// <summary>
        /// Returns the key generated from the last serial whose MD5 matches the stored registry
        /// value, or "" if none does. The number is passed to GetAllUsbSerials as a string.
        /// </summary>
        public string getkeys(string softwarename, char typeofkey, int baloon)
        {
            string getkey = "";

            try
            {
                foreach (string strUSBDriveHardwareSerial in serial.GetAllUsbSerials(baloon.ToString()))
                {
                    string strGeneratedKey = HashMd5(strUSBDriveHardwareSerial);
                    string strGivenKey = objregistry.getSerialNumber(softwarename);
                    if (strGeneratedKey == strGivenKey)
                    {
                        getkey = GenerateKey(strUSBDriveHardwareSerial, softwarename, typeofkey);
                    }
                }
            }
            catch (Exception ex)
            {
                hw = objhwinfo.gethardwareinformation(softwarename);
                objlog.Write(ex, softwarename, "getkeys", hw);
            }
            return getkey;
        }

        /// <summary>
        /// Works like the overload above but takes no serial-list argument, and errors also show a
        /// message box.
        /// </summary>
        public string getkeys(string softwarename, char typeofkey)
        {
            string getkey = "";
            try
            {
                foreach (string strUSBDriveHardwareSerial in serial.GetAllUsbSerials())
                {

                    string strGeneratedKey = HashMd5(strUSBDriveHardwareSerial);
                    string strGivenKey = objregistry.getSerialNumber(softwarename);
                    if (strGeneratedKey == strGivenKey)
                    {
                        getkey = GenerateKey(strUSBDriveHardwareSerial, softwarename, typeofkey);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error in getkeys" + ex.Message);
                hw = objhwinfo.gethardwareinformation(softwarename);
                objlog.Write(ex, softwarename, "getkeys", hw);
            }
            return getkey;
        }
    }

    }
