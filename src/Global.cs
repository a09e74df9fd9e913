namespace POTA_Log_File_Cleaner
{
    /// <summary>
    /// Global variables/properties for the assembly.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// Static fields shared by every form and helper in the process. They start as null or
        /// false, and the properties around them add no checks, so any validation has to happen
        /// before a value is stored here.
        /// </summary>
        private static string _inputFileName;
        /// <summary>
        /// Helper.GetPotaAdiFileName splits this on '-' and tests the first part against "K" to
        /// choose the location suffix. It is expected to hold a reference that has already passed
        /// Helper.IsValidParkReference.
        /// </summary>
        private static string _parkReference;
        /// <summary>
        /// When not null or empty, this is added to the output file name after "_US-" or "_CA-",
        /// depending on the park prefix.
        /// </summary>
        private static string _locationDescription;
        private static bool _parkReferenceOverwrite;
        /// <summary>
        /// Characters that are invalid in file names are replaced with '-' before this goes into
        /// the output file name, so W1AW/P becomes W1AW-P.
        /// </summary>
        private static string _stationCallSign;
        private static bool   _stationCallSignOverwrite;
        private static bool   _clubActivation;
        private static string _operatorCallSign;
        /// <summary>
        /// Exposed through OverwriteOperatorCallSign, whose word order differs from the other
        /// overwrite flags.
        /// </summary>
        private static bool _operatorCallSignOverwrite;
        private static string _saveDirectory;
        private static bool _outputFullFile;
        private static string _potaAdiFileName;
        private static string _tempFileName;
        /// <summary>
        /// Stays null until Helper.SetFirstQsoDate runs, and after that is only replaced by a
        /// smaller date. That method never clears it, so a value already stored here takes part in
        /// the minimum.
        /// </summary>
        private static string _firstQsoDate;
        private static string _qsoCount;
        private static bool _isStateOrProvince;

        /// <summary>
        /// Gets/Sets the name of the ADI file to be processed.
        /// </summary>
        public static string InputFileName { get => _inputFileName; set => _inputFileName = value; }

        /// <summary>
        /// Gets/Sets the POTA park designation to input or overwrite into existing
        /// QSO records from the file.
        /// </summary>
        public static string ParkReference { get => _parkReference; set => _parkReference = value; }

        /// <summary>
        /// Gets/Sets the specific location within a park where the QSO were made
        /// If a US location, this field will be set equal to the US State abbreviation.
        /// If a Canadian location, this field will be set equal to the Canadian Province abbreviation.
        /// </summary>
        public static string LocationDescription { get => _locationDescription; set => _locationDescription = value; }

        /// <summary>
        /// Gets or sets true to overwrite the existing park designation in the log.
        /// False otherwise.
        /// </summary>
        public static bool ParkReferenceOverwrite { get => _parkReferenceOverwrite; set => _parkReferenceOverwrite = value; }

        /// <summary>
        /// Gets/Sets the station's call sign
        /// </summary>
        public static string StationCallSign { get => _stationCallSign; set => _stationCallSign = value; }

        /// <summary>
        /// Gets or sets true to replace the existing station call signs in the log. False
        /// to leave existing call signs in the log.
        /// </summary>
        public static bool   StationCallSignOverwrite { get => _stationCallSignOverwrite; set => _stationCallSignOverwrite = value; }

        /// <summary>
        /// Gets or sets true if this is a club activation and the club call is full. False otherwise
        /// </summary>
        public static bool IsClubActivation { get => _clubActivation; set => _clubActivation = value; }

        /// <summary>
        /// Gets/Sets the operator's text string
        /// </summary>
        public static string OperatorCallSign { get => _operatorCallSign; set => _operatorCallSign = value; }

        /// <summary>
        /// Gets or sets true to overwrite the existing operator call sign in the log.
        /// False to leave existing operator call sign in the log.
        /// </summary>
        public static bool OverwriteOperatorCallSign { get => _operatorCallSignOverwrite; set => _operatorCallSignOverwrite = value; }

        /// <summary>
        /// Gets/Sets the directory where the output file is saved.
        /// </summary>
        public static string SaveDirectoryPath { get => _saveDirectory; set => _saveDirectory = value; }

        /// <summary>
        /// Gets or sets true to output the full log file. False to just output the
        /// POTA maintenance file.
        /// </summary>
        public static bool OutputFullFile { get => _outputFullFile; set => _outputFullFile = value; }

        /// <summary>
        /// Gets/Sets the POTA file name.
        /// </summary>
        public static string PotaAdiFileName { get => _potaAdiFileName; set => _potaAdiFileName = value; }

        /// <summary>
        /// The holding place for the temp file name that will be output. In the
        /// case of maintaining the full file, this file is where the update data is
        /// temporarily written to, then when the output file is written, the contents
        /// are transferred out of this file. This file is deleted upon closing the app.
        /// </summary>
        public static string TempFileName { get => _tempFileName; set => _tempFileName = value; }

        /// <summary>
        /// Gets or sets The date of the first QSO. This information is used for the output POTA file name
        /// </summary>
        public static string FirstQsoDate { get => _firstQsoDate; set => _firstQsoDate = value; }

        /// <summary>
        /// Gets/sets the string containing the QSO count in the log. Used for plaques
        /// possibly awarded for the number of consecutive QSO days.
        /// </summary>
        public static string NumberOfQsoInLog { get => _qsoCount; set => _qsoCount = value; }

        /// <summary>
        /// Gets or sets true if the location is a US State or Canadian Province
        /// </summary>
        public static bool IsStateOrProvince { get => _isStateOrProvince; set => _isStateOrProvince = value; }
    }

}
