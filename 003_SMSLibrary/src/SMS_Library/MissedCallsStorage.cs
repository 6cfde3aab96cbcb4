using System;
using System.Data;
using System.IO;
using System.Xml;

namespace SMS_Library
{
    /// <summary>
    /// Log of missed calls, kept in memory and saved as XML with its schema to "MissedCalls" in
    /// the application folder, the way ReceivedMessagesStorage keeps the received messages.
    /// </summary>
    public class MissedCallsStorage
    {
        static DataTable MissedCallsTable;

        static MissedCallsStorage()
        {
            MissedCallsTable = new DataTable("MissedCalls");
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "MissedCalls"))
            {
                try
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(AppDomain.CurrentDomain.BaseDirectory + "MissedCalls", settings))
                    {
                        MissedCallsTable.ReadXml(reader);
                    }
                }
                catch
                {
                }
            }
            if (MissedCallsTable.Columns.Count == 0)
            {
                MissedCallsTable.Columns.Add("Port");
                MissedCallsTable.Columns.Add("From");
                MissedCallsTable.Columns.Add("Date_Time");
            }
        }

        static public void StoreCall(CService sender, MissedCallEventArgs call)
        {
            lock (MissedCallsTable)
            {
                try
                {
                    MissedCallsTable.Rows.Add(sender.serialDriver.portName, call.Number, call.CallTime);
                    using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "MissedCalls", FileMode.Create, FileAccess.Write))
                    {
                        MissedCallsTable.WriteXml(fs, XmlWriteMode.WriteSchema);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
