using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using BulkEmail.EmailService;
using BulkEmail.WithNameService;

namespace BulkEmail.SiteIntegration
{
    /// <summary>
    /// Wraps two web service proxies. EmailService handles logins, blocked addresses and read
    /// receipts; WithNameSMSService handles sender-name SMS. Query methods log failures and return
    /// an empty table or 0. The single and scheduled send methods and SiteLogin let exceptions
    /// reach the caller.
    /// </summary>
    class ClsSiteAccount
    {
        private clsLog ObjLog = new clsLog(Application.StartupPath + "\\Log.txt", 0);
        /// <summary>
        /// Both proxies are created once per instance and reused for every call.
        /// </summary>
        private EmailService.EmailService ObjService = new EmailService.EmailService();
        private WithNameSMSService ObjWithName = new WithNameSMSService();

        /// <summary>
        /// This Function Return Success If SiteBase username and password exists in Gateway
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public bool SiteLogin(string strUserName, string strPassword)
        {
            bool blnResult = false;
            // There is no catch here, so network or SOAP faults reach the caller instead of
            // turning into false.
            if (ObjService.VerifyLogin(strUserName, strPassword))
            {
                blnResult = true;
            }
            else
            {
                blnResult = false;
            }
            return blnResult;
        }

        /// <summary>
        /// This Function Return BlockedList
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public DataTable SiteGetBlockedList(string strUserName, string strPassword)
        {
            DataTable dtbl = new DataTable();
            try
            {
                // Returns an empty table when the call throws, the same as when no addresses are
                // blocked.
                dtbl = ObjService.GetBlockedAddressByUsername(strUserName, strPassword);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// This Function Return Read Receipt List
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <returns></returns>
        public DataTable SiteGetReadReceiptList(string strUserName, string strPassword)
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl = ObjService.GetReadReceiptByUserName(strUserName, strPassword);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// This Function Return BlockedList According To Date
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="dtFrom"></param>
        /// <param name="dtTo"></param>
        /// <returns></returns>
        public DataTable SiteGetBlockedList(string strUserName, string strPassword, DateTime dtFrom, DateTime dtTo)
        {
            DataTable dtbl = new DataTable();
            try
            {
                // The dates are passed through unchanged, so any range rules are applied by the
                // service.
                dtbl = ObjService.GetBlockedAddressByDate(strUserName, strPassword, dtFrom, dtTo);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// This Function Return Read Receipt List According To Date
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="dtFrom"></param>
        /// <param name="dtTo"></param>
        /// <returns></returns>
        public DataTable SiteGetReadReceiptList(string strUserName, string strPassword, DateTime dtFrom, DateTime dtTo)
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl = ObjService.GetReadReceiptByUserNameAndDate(strUserName, strPassword, dtFrom, dtTo);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// This Function Return BlockedList According To FromAddress
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strFromAddress"></param>
        /// <returns></returns>
        public DataTable SiteGetBlockedList(string strUserName, string strPassword, string strFromAddress)
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl = ObjService.GetBlockedAddressByUsernameAndFromAdress(strUserName, strPassword, strFromAddress);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// This Function Return Read Receipt List According To FromAddress
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strFromAddress"></param>
        /// <returns></returns>
        public DataTable SiteGetReadReceiptList(string strUserName, string strPassword, string strFromAddress)
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl = ObjService.GetReadReceiptByFromAddress(strUserName, strPassword, strFromAddress);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// This Function Return BlockedList According To Date and FromAddress
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strFromAddress"></param>
        /// <param name="dtFrom"></param>
        /// <param name="dtTo"></param>
        /// <returns></returns>
        public DataTable SiteGetBlockedList(string strUserName, string strPassword, string strFromAddress, DateTime dtFrom, DateTime dtTo)
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl = ObjService.GetBlockedAddressByDateAndFromAddress(strUserName, strPassword, strFromAddress, dtFrom, dtTo);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// This Function Return Read Receipt List According To Date and FromAddress or ToAddress
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strChoiceFromAddress"></param>
        /// <param name="strChoiceToAddress"></param>
        /// <param name="dtFrom"></param>
        /// <param name="dtTo"></param>
        /// <returns></returns>
        public DataTable SiteGetReadReceiptList(string strUserName, string strPassword, string strChoiceFromAddress, string strChoiceToAddress, DateTime dtFrom, DateTime dtTo)
        {
            DataTable dtbl = new DataTable();
            try
            {
                // The from address takes priority when both addresses are given, and
                // whitespace-only counts as empty. For example, from "" and to "a@b" runs the
                // to-address query. A null address throws, is logged, and yields an empty table.
                if (strChoiceFromAddress.Trim() != "")
                {
                    dtbl = ObjService.GetReadReceiptByFromAddressAndDate(strUserName, strPassword, strChoiceFromAddress, dtFrom, dtTo);
                }
                else if (strChoiceToAddress.Trim() != "")
                {
                    dtbl = ObjService.GetReadReceiptByToAddressAndDate(strUserName, strPassword, strChoiceToAddress, dtFrom, dtTo);
                }
                else
                {
                    // With neither address given, this returns every receipt for the user in the
                    // date range.
                    dtbl = ObjService.GetReadReceiptByUserNameAndDate(strUserName, strPassword, dtFrom, dtTo);
                }
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }

            return dtbl;
        }


                /// <summary>
        /// This Function Return Read Receipt List According To MailId
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="MailId"></param>
        /// <returns></returns>
        public DataTable SiteGetReadReceiptList(string strUserName, string strPassword, long MailId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl = ObjService.GetReadReceiptByMailID(strUserName, strPassword, MailId);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        /// <summary>
        /// This function Get WithName Points
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strSenderId"></param>
        /// <returns></returns>
        public long GetWithNamePoints(string strUserName, string strPassword, string strSenderId)
        {
            // Stays 0 when the call fails, which looks the same as a zero balance.
            long lngReturn = 0;
            try
            {
                lngReturn = ObjWithName.GetWithNamePointsByUserName(strUserName, strPassword, strSenderId);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return lngReturn;
        }

        /// <summary>
        /// Schedule WithName SMS
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strMobileNo"></param>
        /// <param name="strMessage"></param>
        /// <param name="dtSchedule"></param>
        /// <returns></returns>
        public string SendScheduleWithNameSMS(string strUserName, string strPassword, string strMobileNo, string strMessage, DateTime dtSchedule)
        {
            // No catch, so a service fault reaches the caller. The reply string is returned
            // unchanged.
            return ObjWithName.SendScheduleWithNameSMS(strUserName, strPassword, strMobileNo, strMessage, dtSchedule);
        }

        /// <summary>
        /// This function Send SingleWithName SMS with MobileNo
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strMobileNo"></param>
        /// <param name="strMessage"></param>
        /// <returns></returns>
        public string SendSingleWithNameSMS(string strUserName, string strPassword, string strMobileNo, string strMessage)
        {
            return ObjWithName.SendSingleWithNameSMS(strUserName, strPassword, strMobileNo, strMessage);
        }

        /// <summary>
        /// This function Send SingleWithName SMS with MobileNo And SenderId
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strMobileNo"></param>
        /// <param name="strMessage"></param>
        /// <param name="strSenderId"></param>
        /// <returns></returns>
        public string SendSingleWithNameSMS(string strUserName, string strPassword, string strMobileNo, string strMessage,string strSenderId)
        {
            // Adding a sender id routes to a different service method from the overload above.
            return ObjWithName.SendSingleWithNameSMSBySenderID(strUserName, strPassword, strMobileNo, strMessage, strSenderId);
        }

        /// <summary>
        /// This Function Retrun Report of WithName SMS According To Date
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strSenderId"></param>
        /// <returns></returns>
        public DataTable GetWithNameReport(string strUserName, string strPassword, string strSenderId, DateTime dtFrom, DateTime dtTo)
        {
            DataTable dtbl = new DataTable();
            try
            {
                // The service takes the dates before the sender id, unlike this method's parameter
                // order.
                dtbl = ObjWithName.GetWithNameReportsByDate(strUserName, strPassword, dtFrom, dtTo, strSenderId);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }

        public DataTable GetWithNameReport(string strUserName, string strPassword, string strSenderId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl = ObjWithName.GetWithNameReportsBySenderID(strUserName, strPassword, strSenderId);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }


        /// <summary>
        /// Send Bulk WithName SMS
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strSenderId"></param>
        /// <param name="dtMessage"></param>
        /// <returns></returns>
        public string SendBulkWithNameSMS(string strUserName, string strPassword, string strSenderId, DataTable dtMessage)
        {
            string strReturn = "";
            try
            {
                // The service takes the table before the sender id. The result stays "" when the
                // call throws, so an empty return can mean a logged failure.
                strReturn = ObjWithName.SendBulkWithNameSMS(strUserName, strPassword, dtMessage, strSenderId);

            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return strReturn;
        }
       
        /// <summary>
        /// This function Get The Live Status of SMS
        /// </summary>
        /// <param name="strUserName"></param>
        /// <param name="strPassword"></param>
        /// <param name="strSenderId"></param>
        /// <returns></returns>
        public DataTable WithNameLivestatus(string strUserName, string strPassword, string strSenderId)
        {
            DataTable dtbl = new DataTable();
            try
            {
                // Returns an empty table when the status call throws.
                dtbl = ObjWithName.GetSMSStatus(strUserName, strPassword, strSenderId);
            }
            catch (Exception ex)
            {
                ObjLog.Write(ex);
            }
            return dtbl;
        }
    }
}
