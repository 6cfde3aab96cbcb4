/*
 * Builds one text record describing the machine for registration: software name, machine name,
 * runtime version, user name, local IP, public IP and the first drive's serial number. The public
 * IP is fetched only when the WinINet connection check succeeds. When the public IP or disk serial
 * lookup fails, the error is logged under Registrationlogfile and the exception text is returned
 * in place of the value.
 */
using System;
using System.Management;
using System.Runtime.InteropServices;
using IOEx;
namespace BulkEmail
{
    public class clshwinforamtions
    {
        /// <summary>
        /// Imports InternetGetConnectedState from WinINet, which reports whether the system has an
        /// internet connection and fills a flags value.
        /// </summary>
        [DllImport("WININET", EntryPoint = "InternetGetConnectedState", CharSet = CharSet.Auto)]
        public static extern bool InternetGetConnectedState(ref InternetConnectionState lpdwFlags, int dwReserved);

        public enum InternetConnectionState
        {

            INTERNET_CONNECTION_CONFIGURED = 64,
        }

        private DriveListEx objserialnumber = new DriveListEx();

        clskeylog objlog = new clskeylog(AppDomain.CurrentDomain.BaseDirectory + @"Registrationlogfile\log.txt", 0);


        public string gethardwareinformation(string softwarename)
        {

            string machinename = System.Environment.MachineName;

            string version = System.Environment.Version.ToString();

            string username = System.Environment.UserName;

            string timestamp = System.DateTime.Now.ToString("MM'/'dd'/'yy hh:mm:ss tt");

            string ipaddres;

            if(checknetconnection())
            {
             ipaddres =   GetIpaddress();
            }

            else
            {
              ipaddres="could not take public ip address";
            }
            
            
            // Each value follows its label directly, with no separator between fields.
            string data="SoftWareName :"+softwarename+ "MachineName : " + machinename + "Version :" + version + "Username:" + username +  "GetLocalIpaddress :" + GetLocalIpaddress() + "Getpublicipaddress :" + ipaddres + "Harddiskserialnumber :" +  getharddiskserialnumebr();

            return data;
        }


        public bool checknetconnection()
        {
            // Only the return value is used; the flags it fills are ignored.
            InternetConnectionState flags = 0;
            bool bconnect= InternetGetConnectedState(ref flags, 0);
            if(bconnect)
            {
             return true;
            }

            else
            {
              return false;
            }

            
        }

        public string GetIpaddress()
        {
           
            try
            { 

                System.Net.WebClient webClient = new System.Net.WebClient();
                // Downloads the public address as ASCII text from a fixed web service. On failure
                // the exception text is returned instead, as a string like any address.
                string publicIPAddress = System.Text.Encoding.ASCII.GetString(webClient.DownloadData("http://whatismyip.com/automation/n09230945.asp"));

                webClient.Dispose();

                return publicIPAddress;
            }
            catch (Exception e)
            {
                objlog.Write(e, "", "Licensekey class : get public ip address", "");
                return  e.ToString();
            }

            
        }

        public string GetLocalIpaddress()
        {
            string ipaddress;
            string strhost = "";
            strhost = System.Net.Dns.GetHostName();
            System.Net.IPHostEntry iphostentry = System.Net.Dns.GetHostEntry(strhost);
            System.Net.IPAddress[] iparr = iphostentry.AddressList;
            // Takes the last address DNS returns for the host name, so the list order decides
            // which interface or family is reported; an empty list throws here, outside any try.
            return ipaddress = iparr[iparr.Length - 1].ToString();
        }

        public string getharddiskserialnumebr()
        {
           
            try
            {
                
                // Reloads the drive list on each call and uses only the first drive's serial,
                // returning an empty string when no drives are found.
                objserialnumber.Load();

              
                string serial = string.Empty;

                if (objserialnumber.Count > 0)
                {

                 
                    serial = objserialnumber[0].SerialNumber.ToString();

                }
                return serial;
            }
            catch (Exception e)
            {
                objlog.Write(e, "generatekey", "Licensekey class : get harddiskserialnumber", "");
                return e.Message;
            }


          

        }
        

    }
}
