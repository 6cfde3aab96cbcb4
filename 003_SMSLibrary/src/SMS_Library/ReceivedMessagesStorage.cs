/*
 * Keeps a log of received messages in a static DataTable. The table is loaded from a ReceivedSms
 * XML file in the application folder on first use and rewritten in full, schema included, after
 * every stored message. StoreSms and ClearAllMessages lock the table, so their changes and file
 * writes do not interleave.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;

namespace SMS_Library
{
    public class ReceivedMessagesStorage
    {
        static DataTable ReceivedSmsTable;

        static ReceivedMessagesStorage()
        {
            ReceivedSmsTable = new DataTable("ReceivedSms");
            LoadDataFromFile();
        }

        static private void LoadDataFromFile()
        {
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "ReceivedSms"))
            {
                FileStream fs = null;
                try
                {
                    fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "ReceivedSms", FileMode.Open, FileAccess.Read);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(fs, settings))
                    {
                        // The file carries its own schema, so ReadXml recreates the columns. An
                        // unreadable file is ignored and the table starts empty.
                        ReceivedSmsTable.ReadXml(reader);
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
            // Fallback columns for when nothing was loaded. StoreSms relies on this order: port,
            // sender, time, text, reply, category.
            if (ReceivedSmsTable.Columns.Count == 0)
            {
                ReceivedSmsTable.Columns.Add("Port");
                ReceivedSmsTable.Columns.Add("From");
                ReceivedSmsTable.Columns.Add("Date_Time");
                ReceivedSmsTable.Columns.Add("Message");
                ReceivedSmsTable.Columns.Add("Replied With");
                ReceivedSmsTable.Columns.Add("Category");
            }
        }

        static public void StoreSms(CService sender, CIncomingMessage sms, string ReplyMessage, String category)
        {
            lock (ReceivedSmsTable)
            {
                FileStream fs = null;
                try
                {

                    // Any failure is swallowed, including a null message. A row added before a
                    // failed write stays in memory and reaches the file on the next successful
                    // store.
                    ReceivedSmsTable.Rows.Add(sender.serialDriver.portName, sms.originator, sms.date, sms.text, ReplyMessage, category);

                    fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "ReceivedSms", FileMode.Create, FileAccess.Write);
                    ReceivedSmsTable.WriteXml(fs, XmlWriteMode.WriteSchema);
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
        }

        static public DataTable GetReceivedMessages()
        {
            // Returns the live table, not a copy, so readers outside the lock may see it change.
            return ReceivedSmsTable;
        }

        static public void ClearAllMessages()
        {
            lock (ReceivedSmsTable)
            {
                if (ReceivedSmsTable != null)
                    ReceivedSmsTable.Rows.Clear();
                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "ReceivedSms");
            }
        }

    }
}
