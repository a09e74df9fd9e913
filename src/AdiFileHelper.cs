/*
 * Reads an ADIF (.adi) log, skips any header and flattens each QSO record onto one line of a
 * temporary file. It then reads that file back, keeps only the POTA-related fields of each record,
 * and checks each field. It replaces or fills in station fields from the Global settings and emits
 * the fields in a fixed order. ParseAdiFileToTempQsoLogFile must run first, and the path it
 * returns is the input to ParseQsoRecordsToPotaMinimumAdiFields. Both stages share state only
 * through Global: overwrite flags, call signs, park reference and location are read, and
 * NumberOfQsoInLog is written. Any invalid or missing data aborts the whole parse with an
 * InvalidDataException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace POTA_Log_File_Cleaner
{
    /// <summary>
    /// Class containing static methods to read and process the adi log file.
    /// </summary>
    public class AdiFileHelper
    {
        /// <summary>
        /// Reads the input adi file and writes to a temporary file with a single QSO record per line.
        /// </summary>
        /// <param name="adiFileName"></param>
        public static string ParseAdiFileToTempQsoLogFile(string adiFileName)
        {
            string fileline = string.Empty;
            // GetTempFileName creates an empty file and returns its path, so AppendText below
            // writes from the start. The caller receives this path and owns the file, since
            // nothing here deletes it.
            string tempFileName = Path.GetTempFileName();
            StringBuilder qsoRecord = new StringBuilder();

            using (StreamWriter outTempFile = File.AppendText(tempFileName))
            {
                using (StreamReader inputFile = new StreamReader(adiFileName))
                {
                    // Decided by a separate pre-scan with its own reader. It is true when a header
                    // end marker comes before the first record end marker, so that header lines
                    // are consumed before any record is collected.
                    bool inAdiFileHeader = HasEndOfHeader(adiFileName);
                    while (!inputFile.EndOfStream)
                    {
                        // Every line is uppercased and trimmed, so tags, markers and all field
                        // data (call signs, modes, bands) are uppercase from here on, and matching
                        // later relies on that.
                        fileline = inputFile.ReadLine().ToUpper().Trim();

                        // Blank lines are ignored, so blank lines between records never produce
                        // empty output lines.
                        if (!string.IsNullOrEmpty(fileline))
                        {
                            // IF ADI header was found, skip to the end of ADI header
                            if (inAdiFileHeader)
                            {
                                // read to the last line of the header which should be <EOH>
                                while (!fileline.EndsWith(Properties.Resources.EndOfHeader))
                                {
                                    // Header lines are joined until the text ends with the
                                    // end-of-header marker; none of this text is kept.
                                    fileline += inputFile.ReadLine().ToUpper().Trim();
                                }
                                fileline = string.Empty;
                                inAdiFileHeader = false;
                                // Skips the write below, so the header never reaches the temp file
                                // and qsoRecord is still empty for the first record.
                                continue;
                            }
                            else
                            {
                                // Collects lines until one ends with the end-of-record marker; a
                                // record that fits on one line skips this loop and is added only
                                // by the append after it.
                                while (!fileline.EndsWith(Properties.Resources.EndOfRecord))
                                {
                                    qsoRecord.AppendLine(fileline);
                                    fileline = string.Empty;
                                    fileline += inputFile.ReadLine().ToUpper().Trim();
                                }
                                qsoRecord.AppendLine(fileline);
                                fileline = string.Empty;
                            }

                            // Write entire QSO record to temporary file
                            outTempFile.WriteLine(qsoRecord.ToString().Replace("\r", "").Replace("\n", " "));
                            qsoRecord.Clear();
                        }
                    }
                }
            }

            // One QSO per line, in file order, which later gives each record its number.
            return tempFileName;
        }

        /// <summary>
        /// Returns a QSO record containing only the minimum required POTA fields.
        /// </summary>
        /// <param name="qsoLogTempFile"></param>
        /// <returns></returns>
        public static string[] ParseQsoRecordsToPotaMinimumAdiFields(string qsoLogTempFile)
        {
            // Tags searched for in each token; the inner loop below stops at the first entry a
            // token contains.
            string[] minPota = new string[]
                     {Properties.Resources.Field_Call,
                      Properties.Resources.Field_Date,
                      Properties.Resources.Field_TimeOn,
                      Properties.Resources.Field_Band,
                      Properties.Resources.Field_Mode,
                      Properties.Resources.Field_SigInfo,
                      Properties.Resources.Field_MySigInfo,
                      Properties.Resources.Field_OperatorCallSign,
                      Properties.Resources.Field_StationCallSign,
                      Properties.Resources.Field_MyState,
                      Properties.Resources.EndOfRecord
                     };

            // Reused for every record: cleared only after a record is accepted, since a failed
            // record throws and ends the method.
            List<string> validEntries = new List<string>();

            string[] qsoLines = File.ReadAllLines(qsoLogTempFile);
            // One output slot per flattened record, so output index i is record i+1.
            string[] outputFile = new string[qsoLines.Length];

            // Set before any checking, so the count is stored even when a later record throws.
            Global.NumberOfQsoInLog = qsoLines.Length.ToString();

            for (int i = 0; i < outputFile.Count(); i++)
            {
                // One-based record number used only in error messages.
                string adiRecordNumber = Convert.ToString(i + 1);

                // Fields are told apart by splitting on single spaces, so a field whose data holds
                // a space yields several tokens and only the token carrying the tag is examined.
                foreach (string item in qsoLines[i].Split(' '))
                {
                    // Only tokens containing one of the kept tags go further; all other fields,
                    // and the end-of-record token, are dropped here. GetSortedQsoRecord adds the
                    // end marker back.
                    if (item.Contains(Properties.Resources.Field_Call)
                        || item.Contains(Properties.Resources.Field_Date)
                        || item.Contains(Properties.Resources.Field_TimeOn)
                        || item.Contains(Properties.Resources.Field_Band)
                        || item.Contains(Properties.Resources.Field_Mode)
                        || item.Contains(Properties.Resources.Field_SigInfo)
                        || item.Contains(Properties.Resources.Field_MySigInfo)
                        || item.Contains(Properties.Resources.Field_OperatorCallSign)
                        || item.Contains(Properties.Resources.Field_StationCallSign)
                        || item.Contains(Properties.Resources.Field_MyState))
                    {

                        // Every branch below either adds one entry and breaks or throws, so each
                        // token contributes at most one entry.
                        foreach (string minPotaItem in minPota)
                        {
                            if (item.Contains(minPotaItem))
                            {
                                // With an overwrite flag set, the log value is discarded and a
                                // field is built from the Global value as tag, character count,
                                // '>' and value; e.g. a 5-character call sign gives tag + "5>" +
                                // call sign.
                                if ((item.Contains(Properties.Resources.Field_StationCallSign) && Global.StationCallSignOverwrite))
                                {
                                    validEntries.Add(Properties.Resources.Field_StationCallSign + Global.StationCallSign.Length.ToString() + ">" + Global.StationCallSign);
                                    break;
                                }
                                else if (item.Contains(Properties.Resources.Field_OperatorCallSign) && Global.OverwriteOperatorCallSign)
                                {
                                    validEntries.Add(Properties.Resources.Field_OperatorCallSign + Global.OperatorCallSign.Length.ToString() + ">" + Global.OperatorCallSign);
                                    break;
                                }
                                else if (item.Contains(Properties.Resources.Field_MySigInfo) && Global.ParkReferenceOverwrite)
                                {
                                    validEntries.Add(Properties.Resources.Field_MySigInfo + Global.ParkReference.Length.ToString() + ">" + Global.ParkReference);
                                    break;
                                }
                                else if (minPotaItem.Contains(Properties.Resources.Field_MyState))
                                {
                                    if (Global.IsStateOrProvince && !Helper.IsMatchingData(Global.LocationDescription, item))
                                    {
                                        throw new InvalidDataException("The state or province abbreviation in the " +
                                            "MY_STATE field does not match the state or province selected in " +
                                            "the dropdown list in QSO record number " + adiRecordNumber +
                                            ".: ALL STATE ABBREVIATIONS MUST BE THE SAME.:");
                                    }
                                    else
                                    {
                                        validEntries.Add(item);
                                        break;
                                    }
                                }
                                else if (IsPotaFieldDataValid(item))
                                {
                                    if (item.Contains(Properties.Resources.Field_StationCallSign) &&
                                        !Helper.IsMatchingData(Global.StationCallSign, item))
                                    {
                                        int index = item.IndexOf('>');
                                        // Text after the first '>' is the field data, shown in the
                                        // message.
                                        string staCallSign = item.Substring(index + 1).Trim().ToUpper();

                                        throw new InvalidDataException("The STATION_CALLSIGN "
                                             + staCallSign + " in record number " + adiRecordNumber +
                                             " does not match the Station Call Sign entered " +
                                             Global.StationCallSign + " ALL STATION CALL SIGNS MUST BE THE SAME.::");
                                    }
                                    else
                                    {
                                        validEntries.Add(item);
                                        break;
                                    }
                                }
                                else
                                {
                                    // Any field failing validation stops the whole file; no
                                    // partial output is returned.
                                    int index = item.IndexOf('>');
                                    string data = item.Substring(index + 1).Trim().ToUpper();
                                    throw new InvalidDataException("Invalid data in QSO RECORD NUMBER "
                                                                    + adiRecordNumber + " in the ADI Field " + item +
                                                                    ". The data " + data + " is invalid. You must " +
                                                                    "correct this error in your log before you can continue.:");
                                }
                            }
                        }
                    }
                }

                // Fill-ins follow the token loop: park reference and station call sign are always
                // added when the record lacks them.
                if (!validEntries.Any(entry => entry.Contains(Properties.Resources.Field_MySigInfo)))
                {
                    // add POTA site reference from GUI.
                    validEntries.Add(Properties.Resources.Field_MySigInfo +
                        Global.ParkReference.Length.ToString() + ">" + Global.ParkReference);
                }

                if (!validEntries.Any(entry => entry.Contains(Properties.Resources.Field_StationCallSign)))
                {
                    // add MY station call sign from GUI.
                    validEntries.Add(Properties.Resources.Field_StationCallSign +
                        Global.StationCallSign.Length.ToString() + ">" + Global.StationCallSign);
                }

                // An operator call sign is added only when overwriting is on and a value was
                // entered.
                if (!validEntries.Any(entry => entry.Contains(Properties.Resources.Field_OperatorCallSign)) &&
                    Global.OverwriteOperatorCallSign && !string.IsNullOrEmpty(Global.OperatorCallSign))
                {
                    // add MY operator call sign from GUI.
                    validEntries.Add(Properties.Resources.Field_OperatorCallSign +
                        Global.OperatorCallSign.Length.ToString() + ">" + Global.OperatorCallSign);
                }

                // State is added only when a state or province is selected.
                if (!validEntries.Any(entry => entry.Contains(Properties.Resources.Field_MyState)) && Global.IsStateOrProvince)
                {
                    // add MY state from GUI.
                    validEntries.Add(Properties.Resources.Field_MyState +
                        Global.LocationDescription.Length.ToString() + ">" + Global.LocationDescription);
                }

                // Joined with single spaces because GetSortedQsoRecord splits on them.
                string checkForMinimumPotaFieldsRecord = string.Join(" ", validEntries);

                // Because the station call sign is always present by now, this in practice
                // requires call, date, time on, band and mode.
                if (IsMinimumPotaFields(checkForMinimumPotaFieldsRecord))
                {
                    outputFile[i] = GetSortedQsoRecord(checkForMinimumPotaFieldsRecord);
                    validEntries.Clear();
                }
                else
                {
                    // Unlike the other errors, this message carries no record number.
                    throw new InvalidDataException("The input adi file is missing information.");
                }
            }

            // Records in temp-file order, each in the field order set by GetSortedQsoRecord.
            return outputFile;
        }

        /// <summary>
        /// Scans lines from the top and stops at the first one ending with either marker:
        /// end-of-header first gives true, end-of-record first gives false.
        /// </summary>
        private static bool HasEndOfHeader(string adiFileName)
        {
            string fileline = string.Empty;
            // Starts true, so a file with neither marker, such as an empty file, is treated as
            // having a header.
            bool foundEoh = true;

            using (StreamReader inputFile = new StreamReader(adiFileName))
            {
                while (!inputFile.EndOfStream)
                {
                    fileline = inputFile.ReadLine().ToUpper().Trim();

                    if (fileline.EndsWith(Properties.Resources.EndOfHeader))
                    {
                        foundEoh = true;
                        break;
                    }
                    else if (fileline.EndsWith(Properties.Resources.EndOfRecord))
                    {
                        foundEoh = false;
                        break;
                    }

                    fileline = string.Empty;
                }
            }

            return foundEoh;
        }

        /// <summary>
        /// Tests the validity of the required POTA fields.
        /// </summary>
        /// <param name="adiField"></param>
        /// <returns></returns>
        private static bool IsPotaFieldDataValid(string adiField)
        {
            // A token carrying the end-of-record marker passes without further checks.
            if (adiField.Contains(Properties.Resources.EndOfRecord)) { return true; }

            // The declared length is checked for every other field before its content rules.
            if (!IsValidFieldCount(adiField)) { return false; }

            // The else-if order decides which rule a token gets: the first tag it contains wins.
            if (adiField.Contains(Properties.Resources.Field_Call))
            {
                if (!IsValidCallSign(adiField)) { return false; }
            }
            else if (adiField.Contains(Properties.Resources.Field_Date))
            {
                if (!IsValidDate(adiField)) { return false; }
            }
            else if (adiField.Contains(Properties.Resources.Field_TimeOn))
            {
                if (!IsValidTimeOn(adiField)) { return false; }
            }
            else if (adiField.Contains(Properties.Resources.Field_Band))
            {
                if (!IsValidBand(adiField)) { return false; }
            }
            else if (adiField.Contains(Properties.Resources.Field_Mode))
            {
                if (!IsValidMode(adiField)) { return false; }
            }
            else if (adiField.Contains(Properties.Resources.Field_SigInfo))
            {
                if (!IsValidParkReference(adiField)) { return false; }
            }
            else if (adiField.Contains(Properties.Resources.Field_MySigInfo) && !Global.ParkReferenceOverwrite)
            {
                if (!IsValidParkReference(adiField)) { return false; }
            }
            else if (adiField.Contains(Properties.Resources.Field_StationCallSign) && !Global.StationCallSignOverwrite)
            {
                if (!IsValidCallSign(adiField)) { return false; }
            }
            else if (adiField.Contains(Properties.Resources.Field_OperatorCallSign)
                && !Global.OverwriteOperatorCallSign && !IsValidCallSign(adiField))
            { return false; }

            // Tags with no rule here, such as state, are accepted.
            return true;
        }

        /// <summary>
        /// Tests to ensure the declared field length matches the actual field length.
        /// </summary>
        /// <param name="adiField"></param>
        /// <returns></returns>
        private static bool IsValidFieldCount(string adiField)
        {
            // For a field "<CALL:4>W1AW": index = 5 + 1 = 6 and endIndex = 7, so the declared text
            // is "4", and the data "W1AW" has length 4, giving true.
            int index = adiField.IndexOf(':') + 1;
            int endIndex = adiField.IndexOf('>');
            int availCount;

            // If the declared text does not parse, availCount stays 0 and only empty data passes.
            int.TryParse(adiField.Substring(index, endIndex - index), out availCount);
            if (availCount == adiField.Substring(endIndex + 1).Trim().Length) { return true; }
            return false;
        }

        /// <summary>
        /// Tests the validity of the call sign.
        /// </summary>
        /// <param name="adiField"></param>
        /// <returns></returns>
        private static bool IsValidCallSign(string adiField)
        {
            int index = adiField.IndexOf('>');
            // Data after '>' is checked by Helper.IsValidCallSign.
            if (Helper.IsValidCallSign(adiField.Substring(index + 1).Trim().ToUpper())) { return true; }
            return false;
        }

        /// <summary>
        /// Tests the validity of the QSO date which cannot be in the future.
        /// </summary>
        /// <param name="adiField"></param>
        /// <returns></returns>
        private static bool IsValidDate(string adiField)
        {
            int todaysDate;
            int qsoDate;

            DateTime todaysDateTime = DateTime.UtcNow;
            // With year, month and day fixed-width and most significant first, comparing yyyyMMdd
            // integers orders dates correctly. UTC is used, so "today" follows the UTC calendar.
            int.TryParse(todaysDateTime.ToString("yyyyMMdd"), out todaysDate);
            int index = adiField.IndexOf('>');

            // Data must be exactly 8 characters, parse as an integer and not be later than today.
            if (adiField.Substring(index + 1).Trim().Length == 8 &&
                int.TryParse(adiField.Substring(index + 1).Trim(), out qsoDate) && qsoDate <= todaysDate)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tests the validity of the time on field.
        /// </summary>
        /// <param name="adiField"></param>
        /// <returns></returns>
        private static bool IsValidTimeOn(string adiField)
        {
            int index = adiField.IndexOf('>');
            int convert;
            // Accepts a 4- or 6-character integer, the ADIF HHMM and HHMMSS forms.
            if (int.TryParse(adiField.Substring(index + 1).Trim(), out convert) &&
                (adiField.Substring(index + 1).Trim().Length == 4 || adiField.Substring(index + 1).Trim().Length == 6))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Test the validity of the band.
        /// </summary>
        /// <param name="adiField"></param>
        /// <returns></returns>
        private static bool IsValidBand(string adiField)
        {
            int index = adiField.IndexOf('>');
            // Exact match against Constants.Bands; since input was uppercased, "20m" in the log
            // matches "20M".
            string band = adiField.Substring(index + 1).Trim().ToUpper();
            foreach (string bands in Constants.Bands)
            {
                if (band.Equals(bands)) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Tests the validity of the mode.
        /// </summary>
        /// <param name="adiField"></param>
        /// <returns></returns>
        private static bool IsValidMode(string adiField)
        {
            int index = adiField.IndexOf('>');
            // Exact match against Constants.Modes after uppercasing.
            string modeData = adiField.Substring(index + 1).Trim().ToUpper();
            foreach (string modes in Constants.Modes)
            {
                if (modeData.Equals(modes)) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Tests the validity of the park reference.
        /// </summary>
        /// <param name="adiField"></param>
        /// <returns></returns>
        private static bool IsValidParkReference(string adiField)
        {
            int index = adiField.IndexOf('>');
            // Data after '>' is checked by Helper.IsValidParkReference.
            if (Helper.IsValidParkReference(adiField.Substring(index + 1).Trim().ToUpper())) { return true; }
            return false;
        }

        /// <summary>
        /// Sorts the qso record by field then returns the sorted record.
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        private static string GetSortedQsoRecord(string record)
        {
            string[] qsoFields = record.Split(' ');
            // Fixed slots set the output order: call, date, time on, band, mode, sig info, station
            // call sign, operator, my sig info, my state, end marker. A later duplicate tag
            // overwrites an earlier one.
            string[] outputFields = new string[11];

            foreach (string qsoData in qsoFields)
            {
                if (qsoData.Contains(Properties.Resources.Field_Call)) { outputFields[0] = qsoData; }
                if (qsoData.Contains(Properties.Resources.Field_Date)) { outputFields[1] = qsoData; }
                if (qsoData.Contains(Properties.Resources.Field_TimeOn)) { outputFields[2] = qsoData; }
                if (qsoData.Contains(Properties.Resources.Field_Band)) { outputFields[3] = qsoData; }
                if (qsoData.Contains(Properties.Resources.Field_Mode)) { outputFields[4] = qsoData; }
                if (qsoData.Contains(Properties.Resources.Field_SigInfo)) { outputFields[5] = qsoData; }
                if (qsoData.Contains(Properties.Resources.Field_StationCallSign)) { outputFields[6] = qsoData; }
                if (qsoData.Contains(Properties.Resources.Field_OperatorCallSign)) { outputFields[7] = qsoData; }
                if (qsoData.Contains(Properties.Resources.Field_MySigInfo)) { outputFields[8] = qsoData; }
                if (qsoData.Contains(Properties.Resources.Field_MyState)) { outputFields[9] = qsoData; }
                // The else-if is the exact complement, so after any token slot 10 holds the end
                // marker and every non-empty record ends with it.
                if (qsoData.Equals(Properties.Resources.EndOfRecord)) { outputFields[10] = qsoData; }
                else if (!qsoData.Equals(Properties.Resources.EndOfRecord))
                {
                    outputFields[10] = Properties.Resources.EndOfRecord;
                }
            }
            // Unfilled slots are dropped so the join leaves no extra spaces.
            outputFields = outputFields.Where(item => item != null).ToArray();
            return string.Join(" ", outputFields);
        }

        /// <summary>
        /// Checks the QSO record for the minimum required POTA fields.
        /// </summary>
        /// <param name="qsoRecord"></param>
        /// <returns></returns>
        private static bool IsMinimumPotaFields(string qsoRecord)
        {
            // Needs call, date, time on, band and mode, plus either station call sign (first test)
            // or operator call sign (second test), checked by substring over the whole record.
            bool isValidRecord = false;

            if (qsoRecord.Contains(Properties.Resources.Field_Call)
            && qsoRecord.Contains(Properties.Resources.Field_Date)
            && qsoRecord.Contains(Properties.Resources.Field_TimeOn)
            && qsoRecord.Contains(Properties.Resources.Field_Band)
            && qsoRecord.Contains(Properties.Resources.Field_Mode)
            && qsoRecord.Contains(Properties.Resources.Field_StationCallSign))
            {
                return true;
            }

            if (qsoRecord.Contains(Properties.Resources.Field_Call)
            && qsoRecord.Contains(Properties.Resources.Field_Date)
            && qsoRecord.Contains(Properties.Resources.Field_TimeOn)
            && qsoRecord.Contains(Properties.Resources.Field_Band)
            && qsoRecord.Contains(Properties.Resources.Field_Mode)
            && qsoRecord.Contains(Properties.Resources.Field_OperatorCallSign))
            {
                return true;
            }

            return isValidRecord;
        }
    }
}
