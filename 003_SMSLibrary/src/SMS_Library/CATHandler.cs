/*
 * Drives a GSM device through text AT commands over a CSerialDriver: Command sends a line ended by
 * a carriage return and returns the driver's next reply, and CommandOk counts the reply as success
 * when it contains "OK" anywhere. The set-up methods enable echo-off, verbose errors, PDU mode,
 * caller identification and new-message indications. Sending a PDU takes two steps: AT+CMGS with
 * the length, wait for the "> " prompt, then the PDU ended by Ctrl-Z, after which the +CMGS
 * reference is parsed from the reply. Error replies are retried after a delay, and a paused or
 * stopped service ends the attempt.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;

namespace SMS_Library
{
    /// <summary>
    /// Generic AT handler: the standard GSM 07.05/07.07 commands the service drives the device
    /// with. Device-specific handlers override what their device does otherwise.
    /// </summary>
    public class CATHandler
    {
        protected CSerialDriver serialDriver;
        protected CLogger log;
        /// <summary>
        /// Empty until GetStorageLocations has run.
        /// </summary>
        protected string storageLocations = "";

        /// <summary>
        /// Reads of an empty reply after the PDU (3), ERROR attempts before giving up (3), the wait
        /// between those attempts (5000 ms), and how long to wait for the prompt (10000 ms).
        /// </summary>
        protected const int RETRIES_NO_RESPONSE = 3;
        protected const int RETRIES_CMS_ERRORS = 3;
        protected const int DELAY_CMS_ERRORS = 5000;
        private const int PROMPT_TIMEOUT = 10000;

        public CATHandler(CSerialDriver serialDriver, CLogger log)
        {
            this.serialDriver = serialDriver;
            this.log = log;
        }

        /// <summary>Memory names the device offers, run together ("SMME").</summary>
        public string StorageLocations
        {
            get { return storageLocations; }
        }

        protected string Command(string command)
        {
            serialDriver.Send(command + "\r");
            return serialDriver.GetResponse();
        }

        protected bool CommandOk(string command)
        {
            return Command(command).IndexOf("OK") >= 0;
        }

        #region Link and set-up

        public void Sync()
        {
            for (int i = 0; i < 2; i++)
            {
                serialDriver.Send("AT\r");
                Thread.Sleep(500);
            }
        }

        public void Reset()
        {
            Command("ATZ");
            Thread.Sleep(500);
            // The buffer is emptied so that leftover output from the reset is not taken as the
            // reply to the next command.
            serialDriver.EmptyBuffer();
        }

        public bool IsAlive()
        {
            return CommandOk("AT");
        }

        public bool WaitingForPin()
        {
            // The device is waiting for a PIN when its reply contains "SIM PIN".
            return Command("AT+CPIN?").IndexOf("SIM PIN") >= 0;
        }

        public bool EnterPin(string pin)
        {
            return CommandOk("AT+CPIN=\"" + pin + "\"");
        }

        /// <summary>Turns on caller identification, which the missed-call detector reads.</summary>
        public virtual void Init()
        {
            Command("AT+CLIP=1");
        }

        public void EchoOff()
        {
            Command("ATE0");
            // The echoed command text is dropped so that later commands read only their own
            // replies.
            serialDriver.EmptyBuffer();
        }

        public void SetVerboseErrors()
        {
            Command("AT+CMEE=1");
        }

        public bool SetPduMode()
        {
            // Mode 0 is PDU mode, which the hex PDUs given to SendMessage require.
            return CommandOk("AT+CMGF=0");
        }

        /// <summary>Reads the memories +CPMS offers for reading ("+CPMS: ("SM","ME"),...").</summary>
        public void GetStorageLocations()
        {
            string response = Command("AT+CPMS=?");
            // Only the first parenthesised list is parsed, the memories for reading: for
            // ("SM","ME"),("SM","ME") the two-letter names give "SMME".
            int from = response.IndexOf('('), to = response.IndexOf(')');
            storageLocations = "";
            if (from >= 0 && to > from)
            {
                foreach (Match m in Regex.Matches(response.Substring(from, to - from), "\"(\\w\\w)\""))
                    storageLocations += m.Groups[1].Value;
            }
        }

        /// <summary>New messages are announced as +CMTI (stored); a device refusing that mode gets +CMT.</summary>
        public virtual void EnableIndications(string manufacturer)
        {
            log.Log(CLogger.LogLevel.LOG_INFO, "Enabling indications on " + manufacturer);
            // Mode 2 is tried first; when it gets no OK, mode 1 is tried.
            if (!CommandOk("AT+CNMI=2,1,0,0,0"))
                CommandOk("AT+CNMI=1,1,0,0,0");
        }

        public void DisableIndications()
        {
            Command("AT+CNMI=0,0,0,0,0");
        }

        public string GetNetworkRegistration()
        {
            return Command("AT+CREG?");
        }

        public void SwitchToCmdMode()
        {
            Thread.Sleep(1000);
            // "+++" is the escape sequence back to command mode; it needs the one-second quiet
            // periods before and after.
            serialDriver.Send("+++");
            Thread.Sleep(1000);
            serialDriver.EmptyBuffer();
        }

        /// <summary>AT+CMMS=1 keeps the radio link open between messages; =0 closes it.</summary>
        public bool KeepGsmLinkOpen()
        {
            return CommandOk("AT+CMMS=1");
        }

        public bool CloseGsmLinkNow()
        {
            return CommandOk("AT+CMMS=0");
        }

        #endregion

        #region Device information (raw replies)

        public string GetManufacturer() { return Command("AT+CGMI"); }
        public string GetModel() { return Command("AT+CGMM"); }
        public string GetSerialNo() { return Command("AT+CGSN"); }
        public string GetSwVersion() { return Command("AT+CGMR"); }
        public string GetBatteryLevel() { return Command("AT+CBC"); }
        public string GetSignalLevel() { return Command("AT+CSQ"); }

        #endregion

        #region Messages

        public bool SetMemoryLocation(string mem)
        {
            return CommandOk("AT+CPMS=\"" + mem + "\"");
        }

        public string ListMessages(CIncomingMessage.MessageClass messageClass)
        {
            // The enum value is passed as the number that AT+CMGL expects.
            return Command("AT+CMGL=" + (int)messageClass);
        }

        public bool DeleteMessage(int memIndex, string memLocation)
        {
            // The memory is switched only when a location is given; if switching fails, nothing is
            // deleted.
            if (memLocation != null && memLocation.Length > 0 && !SetMemoryLocation(memLocation))
                return false;
            return CommandOk("AT+CMGD=" + memIndex);
        }

        /// <summary>
        /// Sends one PDU (size = TPDU octets): the message reference, -1 on failure, -2 when the
        /// service was paused and stopped meanwhile.
        /// </summary>
        protected internal virtual int SendMessage(int size, string pdu, CService currentService)
        {
            return Submit(size, pdu, currentService, true);
        }

        /// <summary>As SendMessage, without the pause/stop checks (replies sent by the keep-alive).</summary>
        protected internal virtual int SendMessageSpecial(int size, string pdu, CService currentService)
        {
            return Submit(size, pdu, currentService, false);
        }

        private int Submit(int size, string pdu, CService currentService, bool checkPause)
        {
            int cms_error_count = 0;
            while (true)
            {
                // size counts TPDU octets, not the characters of the hex string.
                serialDriver.Send("AT+CMGS=" + size + "\r");
                // Wait for the "> " prompt.
                string prompt = "";
                DateTime end = DateTime.Now.AddMilliseconds(PROMPT_TIMEOUT);
                // Polls every 50 ms, reading the port directly, until a '>' or "ERROR" arrives or
                // 10 s have passed.
                while (prompt.IndexOf('>') < 0 && prompt.IndexOf("ERROR") < 0 && DateTime.Now < end)
                {
                    Thread.Sleep(50);
                    if (serialDriver.DataAvailable())
                        prompt += serialDriver.port.ReadExisting();
                }
                if (checkPause && currentService.TakeActionOnPauseOrStop())
                    return -2;
                string response = "";
                if (prompt.IndexOf('>') >= 0)
                {
                    // 0x1A (Ctrl-Z) ends the PDU and submits it.
                    serialDriver.Send(pdu + (char)0x1A);
                    // The reply is read until it is not empty, at most three times.
                    for (int retry = 0; response.Length == 0 && retry < RETRIES_NO_RESPONSE; retry++)
                    {
                        response = serialDriver.GetResponse();
                        if (checkPause && currentService.TakeActionOnPauseOrStop())
                            return -2;
                    }
                }
                else
                    response = prompt;

                // A reply such as "+CMGS: 12" followed by OK returns 12.
                Match m = Regex.Match(response, "\\+CMGS:\\s*(\\d+)");
                if (response.IndexOf("OK") >= 0 && m.Success)
                    return int.Parse(m.Groups[1].Value);
                // A reply without ERROR, such as an empty one after a timeout, is lost at once;
                // ERROR is retried, and the third ERROR returns -1, so there are at most three
                // attempts.
                if (response.IndexOf("ERROR") < 0 || ++cms_error_count >= RETRIES_CMS_ERRORS)
                {
                    log.Log(CLogger.LogLevel.LOG_ERROR, "ATHandler().SendMessage(): message lost: " + response);
                    return -1;
                }
                log.Log(CLogger.LogLevel.LOG_WARNING, "GSM CMS Errors: Possible collision, retrying...");
                Thread.Sleep(DELAY_CMS_ERRORS);
            }
        }

        #endregion
    }
}
