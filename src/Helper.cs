using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using POTA_Log_File_Cleaner.Properties;

namespace POTA_Log_File_Cleaner
{
    /// <summary>
    /// A place to put helper functions that otherwise could not logically
    /// be in their own class.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// Returns true only for text shaped as prefix, dash, number. The part before the first
        /// dash must be letters or digits, and the trimmed part after it must be 4 or 5 digits.
        /// "K-4999" passes, while "K-499" and "K-12-34" fail. Every failure shows a message box
        /// before returning false.
        /// </summary>
        public static bool IsValidParkReference(string parkReference)
        {
            bool valid = false;
            bool validCharacters = false;

            if (string.IsNullOrEmpty(parkReference))
            {
                MessageBox.Show("Please enter a valid POTA park reference/number.", Resources.ParkError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return valid;
            }

            if (!string.IsNullOrEmpty(parkReference))
            {
                string parkCountryID = string.Empty;
                string parkNumber = string.Empty;

                if (parkReference.Contains("-"))
                {
                    parkCountryID = parkReference.Remove(parkReference.IndexOf("-"));
                    parkNumber = parkReference.Substring(parkReference.IndexOf("-") + 1).Trim();

                    // Test for valid country ID characters (should contain only alpha/numeric values)
                    validCharacters = parkCountryID.All(c => char.IsLetterOrDigit(c));

                    // Test for valid number characters (should contain only digits and have 4 or 5 characters)
                    if (validCharacters && parkNumber.All(c => char.IsDigit(c)) &&
                                            parkNumber.Length >= 4 &&
                                            parkNumber.Length <= 5)
                    {
                        valid = true;
                    }
                    else
                    {
                        MessageBox.Show("Park reference must contain alpha/numeric characters for the country location separated by a dash character, and followed by the specific 4 or 5 digit park number.", Resources.ParkError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return valid;
                    }
                }
                else
                {
                    MessageBox.Show("The park reference must contain a dash between the park country identifier, and the park number.",Resources.ParkError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return valid;
                }
            }

            return valid;
        }

        /// <summary>
        /// Performs a series of tests on call signs
        /// </summary>
        /// <param name="callSign">The call sign being tested</param>
        /// <returns>True if the call sign passes the tests. False otherwise.</returns>
        public static bool IsValidCallSign(string callSign)
        {
            bool valid = false;

            if (callSign.Length < 3)
            {
                // Examples: US1A, U1A. 1x1 calls are the shortest allowable call signs
                MessageBox.Show("A call sign must be at least 1x1 call.", Resources.CallSignError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return valid;
            }

            if (callSign.Contains(Resources.ForwardSlashCharacter))
            {
                int slashCount = 0;
                foreach (char c in callSign)
                {
                    if (c.Equals('/'))
                    {
                        slashCount++;
                    }
                }

                // Up to two slashes are allowed, with none at either end and none adjacent.
                // "W1AW/P" passes and "W1/AW/P/" does not.
                if (slashCount > 2 ||
                    callSign.Contains("//") ||
                    callSign.StartsWith(Resources.ForwardSlashCharacter) ||
                    callSign.EndsWith(Resources.ForwardSlashCharacter))
                {
                    // Examples: /P, /W1/
                    MessageBox.Show(@"The forward slash character is not allowed as the first or last character in a call sign, or more than 1 together, or more than 3 in a call sign.", Resources.CallSignError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return valid;
                }

                // Slashes are stripped so the letter, digit and length checks below judge only the
                // remaining characters, e.g. "W1AW/P" is tested as "W1AWP".
                while (callSign.Contains(Resources.ForwardSlashCharacter))
                {
                    callSign = callSign.Remove(callSign.IndexOf(Resources.ForwardSlashCharacter), 1);
                }
            }

            bool hasLetters = callSign.Any(c => char.IsLetter(c));
            bool hasDigits = callSign.Any(c => char.IsDigit(c));
            bool isValidCharacters = callSign.All(c => char.IsLetterOrDigit(c));

            // The length is checked again because stripping slashes can drop it below 3, as when
            // "W/1" becomes "W1".
            if (!isValidCharacters ||
                !hasDigits ||
                !hasLetters ||
                callSign.Length < 3)
            {
                MessageBox.Show("There are illegal characters in the call sign textbox. Call signs can only contain letters, numbers, and a forward slash character.", Resources.CallSignError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return valid;
            }

            return true;
        }

        /// <summary>
        /// Only the text after the first '&gt;' is compared, trimmed and upper-cased, so
        /// expectedData must already be upper case to match. With no '&gt;', the whole field is
        /// compared.
        /// </summary>
        public static bool IsMatchingData(string expectedData, string adiField)
        {
            // Find the index of the field data.
            int fieldMarkerIndex = adiField.IndexOf('>');

            // Add one to the fieldMarkerIndex, and then take the remains of the string starting at the index.
            // Test the resulting string to see if it exactly matches the specified string.
            if (adiField.Substring(fieldMarkerIndex + 1).Trim().ToUpper().Equals(expectedData))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the first QSO date. Used for output file name generation
        /// </summary>
        /// <param name="logfile"></param>
        public static void SetFirstQsoDate(string[] logfile)
        {
            foreach (string s in logfile)
            {
                // Takes 8 characters starting 12 past the date field marker. Comparing them as
                // unsigned numbers orders dates written year, month, day, e.g. 20201019 is less
                // than 20201101. Non-digit text makes Convert.ToUInt32 throw.
                string qsoDate = s.Substring(s.IndexOf(Resources.Field_Date) + 12, 8);

                if (string.IsNullOrEmpty(Global.FirstQsoDate))
                {
                    Global.FirstQsoDate = qsoDate;
                }
                else
                {
                    // A line only replaces the stored date when its own is smaller, so the result
                    // is the earliest date across all lines.
                    if (Convert.ToUInt32(Global.FirstQsoDate) > Convert.ToUInt32(qsoDate))
                    {
                        Global.FirstQsoDate = qsoDate;
                    }
                }
            }
        }

        /// <summary>
        /// Constructs a basic ADI formatted file from the modified QSO records
        /// </summary>
        /// <param name="qsoRecords"></param>
        /// <returns>A string containing the temp file path</returns>
        public static string GetTempPotaAdiFile(string[] qsoRecords)
        {
            // Set the path for the POTA ADI file
            string tempFilePath = Path.GetTempFileName();

            // Path.GetTempFileName has already created an empty file at this path, and the writer
            // overwrites it. The caller gets the path back and owns the file from then on. The
            // layout is the header, then the end-of-header tag followed by a blank line, then one
            // record per line.
            using (StreamWriter potaLogFile = new StreamWriter(tempFilePath))
            {
                // Write out log header
                potaLogFile.WriteLine(Resources.MyFileHeader);

                // Write out the end of header tag
                potaLogFile.WriteLine(Resources.EndOfHeader + Environment.NewLine);

                foreach (string s in qsoRecords)
                {
                    // Write out the processed log records
                    potaLogFile.WriteLine(s);
                }
            }

            return tempFilePath;
        }

        /// <summary>
        /// Creates a basic output name for the POTA ADI file
        /// Format: StationCallSign@POTAReference_LogDate.adi
        /// </summary>
        /// <returns>String containing the basic POTA ADI file name</returns>
        public static string GetPotaAdiFileName()
        {
            // Set up a string builder
            StringBuilder fileName = new StringBuilder();

            // Remove illegal file characters from the file name
            string ILLEGAL_CHARACTERS = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());

            string stationCallSign = Global.StationCallSign;

            // Both invalid file-name and invalid path characters are replaced in the call sign.
            // The park reference, date and location are appended as stored.
            foreach (char m in ILLEGAL_CHARACTERS)
            {
                stationCallSign = stationCallSign.Replace(m.ToString(), "-");
            }

            // Create the file name using POTA_AD format - Operator@POTA-Ref_LogDate.adi
            // Example: W1ZZZ@K-4999_20201019.adi
            fileName.Append(stationCallSign + "@" + Global.ParkReference + "_" + Global.FirstQsoDate);

            // If a specific location was provided, add that information to the name
            if (!string.IsNullOrEmpty(Global.LocationDescription))
            {
                // Only a park prefix of exactly "K" gives "_US-". Every other prefix gives "_CA-".
                if (Global.ParkReference.Split('-')[0].Equals("K"))
                {
                    fileName.Append($"_US-{Global.LocationDescription}");
                }
                else
                {
                    fileName.Append($"_CA-{Global.LocationDescription}");
                }
            }

            // Append file extension to specified file name
            fileName.Append(Resources.AdiFileExtension);

            return fileName.ToString();
        }

        /// <summary>
        /// Attempt to open ADIF Master using the help menu item
        /// </summary>
        public static void OpenAdifMaster(string fileName)
        {
            // ADIF Master ALWAYS runs the  "Onboarding" routine if it
            // does not get a filepath (including when it closed normally)
            // So, we are going to capture the program's install location
            // to make everything work (finger's crossed)
            string myFilePath = RegistryHelper.GetApplicationInstallPath("ADIF Master");

            if (!string.IsNullOrEmpty(myFilePath))
            {
                // The install path is joined to the exe name with no separator added, so it must
                // already end with one. Passing fileName makes ADIF Master open that file instead
                // of running its onboarding routine.
                System.Diagnostics.Process.Start(myFilePath + "ADIFMaster.exe", fileName);
            }
            else
            {
                MessageBox.Show("The ADIF Master application does not appeared to be installed on this system.",
                    "ADIF Master Failure",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        public static void OpenNotepad(string fileName)
        {
            System.Diagnostics.Process.Start("notepad.exe", fileName);
        }
    }
}
