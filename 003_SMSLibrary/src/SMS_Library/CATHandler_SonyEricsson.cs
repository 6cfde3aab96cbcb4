/*
 * Sends one PDU-mode SMS through the serial driver. It issues AT+CMGS with the given size, waits
 * for the phone to answer, writes the PDU ended by Ctrl-Z and reads the final reply. An ERROR
 * reply restarts the whole sequence after a delay until the error limit is reached. The service's
 * pause or stop check is polled between waits, so a stop ends the send early.
 */
using System;
using System.Threading;

namespace SMS_Library
{
    /// <summary>
    /// CAT Handler for SonyEricsson Phones
    /// </summary>
    internal class CATHandler_SonyEricsson : CATHandler
    {
        /// <summary>
        /// Initialize ATHandler.
        /// </summary>
        /// <param name="serialDriver">Serial driver for critical communication between handler and a mobile phone.</param>
        /// <param name="log">CLogger object that will be used to log communication.</param>
        public CATHandler_SonyEricsson(CSerialDriver serialDriver, CLogger log) : base(  serialDriver, log)
        {
        }


        /// <summary>
        /// Send the message.
        /// </summary>
        /// <param name="size">Text length (in subunits, i.e. octets (uncompressed) or septets (compressed)).</param>
        /// <param name="pdu">PDU Message.</param>
        /// <returns>"> 0 if message is sent successfully.Or "<= 0" if message has not been sent.</returns>
        protected internal override int SendMessage(int size, string pdu,CService currentService)
        {
            int retry_count = 0;
            int cms_error_count = 0;

            while(true)
            {
                retry_count=0;
                // The Replace turns the template into the plain size, so a size of 23 yields
                // AT+CMGS=23 followed by a carriage return.
                serialDriver.Send("AT+CMGS=\"{1}\"\r".Replace("\"{1}\"", "" + size));
                System.Threading.Thread.Sleep(300);
                // A return of -2 means the send ended because the service was paused or stopped.
                if (currentService.TakeActionOnPauseOrStop())
                    return -2;
                // Waits for the phone's prompt with up to 49 pauses of 5 seconds (about four
                // minutes), then goes on even if nothing arrived.
                while (!serialDriver.DataAvailable())
                {
                    retry_count++;
                    if (retry_count >= 50)
                        break;
                    this.log.Log(CLogger.LogLevel.LOG_WARNING, "ATHandler().SendMessage(): Still waiting for response (I) (" + retry_count + ")...");
                    System.Threading.Thread.Sleep(5000);
                    if (currentService.TakeActionOnPauseOrStop())
                        return -2;
                }
                retry_count = 0;
                // Clearing the buffer discards the prompt, so the next read sees only the reply to
                // the PDU.
                serialDriver.ClearBuffer();
                serialDriver.Send(pdu + (char)0x1A);
                serialDriver.Send("" + (char)0x0D);
                string response = serialDriver.GetResponse();
                while (response.Length == 0)
                {
                    retry_count++;
                    if (retry_count >= RETRIES_NO_RESPONSE)
                        break;
                    this.log.Log(CLogger.LogLevel.LOG_WARNING, "ATHandler().SendMessage(): Still waiting for response (II) (" + retry_count + ")...");
                    response = serialDriver.GetResponse();
                    if (currentService.TakeActionOnPauseOrStop())
                        return -2;
                }

                // A success reply carries the message reference after a colon. The loops skip to
                // the first digit after the colon and collect the digit run, so +CMGS: 45 followed
                // by OK returns 45.
                if (response.IndexOf("OK\r") >= 0)
                {
                    int i;
                    string retstr = "";
                    for (i = response.IndexOf(":"); !char.IsDigit(response[i]); i++) ;
                    for (; char.IsDigit(response[i]); i++)
                        retstr += response[i];
                    return Int16.Parse(retstr);
                }
                else if (response.IndexOf("ERROR") >= 0)
                {
                    cms_error_count++;

                    // cms_error_count survives across passes of the outer loop, so the send stops
                    // once RETRIES_CMS_ERRORS error replies have been seen in total.
                    if (cms_error_count == RETRIES_CMS_ERRORS)
                    {
                        log.Log(CLogger.LogLevel.LOG_ERROR, "GSM CMS Errors: Quit retrying, message lost...");
                        return -1;
                    }
                    else
                    {
                        log.Log(CLogger.LogLevel.LOG_WARNING, "GSM CMS Errors: Possible collision, retrying...");

                        Thread.Sleep(DELAY_CMS_ERRORS);
                    }
                }
                else
                {
                    // Any other reply counts as a failure, including an empty one after the
                    // no-response retries run out.
                    return -1;
                }
            }
        }
    }
}
