namespace SMS_Library
{
    /// <summary>
    /// What the connected GSM device reports about itself, filled by CService.RefreshDeviceInfo,
    /// and the counts of messages read and sent.
    /// </summary>
    public class CDeviceInfo
    {
        public class CStatistics
        {
            public int TotalIn = 0;
            public int TotalOut = 0;
        }

        public string manufacturer = "";
        public string model = "";
        public string serialNo = "";
        public string imsi = "";
        public string swVersion = "";
        public int batteryLevel = 0;
        public int signalLevel = 0;
        public CStatistics Statistics = new CStatistics();

        public string Manufacturer { get { return manufacturer; } }
        public string Model { get { return model; } }
        public string SerialNo { get { return serialNo; } }
        public string Imsi { get { return imsi; } }
        public string SwVersion { get { return swVersion; } }
        public int BatteryLevel { get { return batteryLevel; } }
        public int SignalLevel { get { return signalLevel; } }
    }
}
