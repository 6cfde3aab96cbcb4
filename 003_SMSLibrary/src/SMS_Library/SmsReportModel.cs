using System;
using System.Data;
using System.IO;

namespace SMS_Library
{
    /// <summary>
    /// One line of the sending report (CService.AllReport). SaveReport writes the whole report as
    /// XML with its schema to "SmsReport" in the application folder.
    /// </summary>
    public class SmsReportModel
    {
        public string PortName;
        public string PersonName;
        public string Recipient;
        public DateTime Time;
        public bool Status;
        public string Message;

        public SmsReportModel(string portName, string personName, string recipient, DateTime time, bool status, string message)
        {
            PortName = portName;
            PersonName = personName;
            Recipient = recipient;
            Time = time;
            Status = status;
            Message = message;
        }

        public static string GetPersonName(string PhoneNumber)
        {
            return SmsReport.GetPersonName(PhoneNumber);
        }

        public static void SaveReport()
        {
            lock (CService.WritterLock)
            {
                DataTable dt = new DataTable("SmsReport");
                dt.Columns.Add("Port");
                dt.Columns.Add("PersonName");
                dt.Columns.Add("MobileNo");
                dt.Columns.Add("Date_Time", typeof(DateTime));
                dt.Columns.Add("Status", typeof(bool));
                dt.Columns.Add("Message");
                foreach (SmsReportModel r in CService.AllReport.ToArray())
                {
                    dt.Rows.Add(r.PortName, r.PersonName, r.Recipient, r.Time, r.Status, r.Message);
                }
                try
                {
                    using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "SmsReport", FileMode.Create, FileAccess.Write))
                    {
                        dt.WriteXml(fs, XmlWriteMode.WriteSchema);
                    }
                }
                catch
                {
                }
            }
        }
    }
}
