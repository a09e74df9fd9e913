namespace POTA_Log_File_Cleaner
{
    /// <summary>
    /// This class contains static lists of valid values used to check the log.
    /// </summary>
    class Constants
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Constants"/> class.
        /// </summary>
        public Constants() { }

        /// <summary>
        /// Gets the qso mode.
        /// </summary>
        public static readonly string[] Modes = {
                                "AM", "AMTOR", "ARDOP", "ATV", "CHIP", "CLO", "CLOVER", "CONTESTI",
                                "CW", "C4FM", "DATA", "DIGITALVOICE", "DOMINO", "DSTAR", "DYNAMIC", "FAX",
                                "FM", "FREEDV", "FSK441", "FSQ", "FT8", "FT8+", "FT8CALL", "HELL",
                                "ISCAT", "JT4", "JT6M", "JT9", "JT44", "JT65", "JTMS", "MINIRTTY",
                                "MFSK", "MSK144", "MT63", "OLIVIA", "OPERA", "PAC", "PACKET", "PACTOR",
                                "PAX", "PKT", "PSK", "PSKAM", "PSK2K", "Q15", "QRA64", "QRSS",
                                "ROS", "RTTY", "RTTYM", "SSB", "SSTV", "T10", "THOR", "THROB",
                                "TOR", "V4", "VOI", "WINMOR", "WSPR"
                                };

        /// <summary>
        /// Gets the qso frequency band.
        /// </summary>
        public static readonly string[] Bands = {
                                "160M", "80M", "60M", "40M", "30M", "20M", "17M", "15M",
                                "12M", "10M", "6M", "4M", "2M", "1.25M", "70CM", "33CM",
                                "23CM", "13CM", "9CM", "6CM", "3CM", "1.25CM", "6MM", "4MM", "2.5MM",
                                "2MM", "1MM"
                                };

    }
}
