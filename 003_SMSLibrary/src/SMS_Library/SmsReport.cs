/*
 * Looks up a person's name for a phone number. The names come from a Hashtable deserialised with
 * BinaryFormatter from the NameAndPhonePair file in the application folder. The table is loaded
 * when the class is first used, and RefreshPersonNames reloads it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

namespace SMS_Library
{
    public static class SmsReport
    {
        static FileStream fs;
        static Hashtable ht = new Hashtable();
        static System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        public static List<string> PortName = new List<string>();
        public static List<string> Destination = new List<string>();
        public static List<DateTime> datetime = new List<DateTime>();
        public static List<bool> Status = new List<bool>();
        public static List<string> PersonName = new List<string>();
        static SmsReport()
        {
            try
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "NameAndPhonePair"))
                {
                    fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "NameAndPhonePair", FileMode.Open, FileAccess.Read);
                    // A missing, unreadable or wrongly typed file leaves the table empty, and the
                    // error is ignored.
                    ht = (Hashtable)bformatter.Deserialize(fs);
                    fs.Close();
                }
            }
            catch
            {
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
            
        }
        public static void RefreshPersonNames()
        {
            try
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "NameAndPhonePair"))
                {
                    fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "NameAndPhonePair", FileMode.Open, FileAccess.Read);
                    // If loading fails, the names loaded earlier stay in place.
                    ht = (Hashtable)bformatter.Deserialize(fs);
                }
            }
            catch
            {
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }


        }

        public static string GetPersonName(string PhoneNumber)
        {
            // The file's existence is checked on each call, so deleting it makes every lookup
            // return an empty string even though names are still loaded.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "NameAndPhonePair"))
            {
                if (ht.Count > 0)
                {
                    // A null number, or one with no entry, gives an empty string. Keys must match
                    // the stored text exactly.
                    object name = PhoneNumber != null ? ht[PhoneNumber] : null;
                    return name != null ? name.ToString() : "";
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
            
        }
    }
}
