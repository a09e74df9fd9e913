/*
 * Runs small ADIF logs through AdiFileHelper and Helper, then checks the cleaned records, the
 * contact count, the output file name and which records are refused. Each test first resets the
 * static Global settings with SetGlobal. Clean then writes the log to a temp file, parses it into
 * a temporary QSO log and cuts that down to the POTA fields. Global is shared static state and one
 * test changes the TZ variable, so the assembly attribute turns off parallel test runs.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace POTA_Log_File_Cleaner.Tests
{
    /// <summary>
    /// Cleans small logs through the calls that MainForm.btnOk_Click makes, in its order.
    /// </summary>
    public class CleanerTests
    {
        /// <summary>
        /// A free-text line, an ADIF version field and the end-of-header tag, so the records
        /// appended after it follow a header.
        /// </summary>
        private const string Header = "Log written by a test\n<adif_ver:5>3.1.0\n<eoh>\n";

        /// <summary>
        /// Lower-case records carrying fields that Expected drops. The first record has no station
        /// call sign or park. The second names park k-0002, which differs from Global's park.
        /// </summary>
        private static readonly string[] Records =
        {
            "<call:5>k1abc <qso_date:8>20240602 <time_on:4>1423 <band:3>20m <mode:2>cw <gridsquare:4>FN31 <rst_sent:3>599 <freq:6>14.062 <qso_date_off:8>20240602 <time_off:6>142400 <eor>",
            "<call:4>N2XY <qso_date:8>20240601 <time_on:6>235900 <band:3>40m <mode:3>ssb <station_callsign:5>w1zzz <my_sig_info:6>k-0002 <freq:5>7.200 <eor>"
        };

        /// <summary>
        /// Each record is upper-cased and trimmed to the kept fields, with MY_STATE added from
        /// Global. A missing station call sign and park are filled in from Global, as in the first
        /// record. With the overwrite flags off, the second record keeps its own K-0002.
        /// </summary>
        private static readonly string[] Expected =
        {
            "<CALL:5>K1ABC <QSO_DATE:8>20240602 <TIME_ON:4>1423 <BAND:3>20M <MODE:2>CW <STATION_CALLSIGN:5>W1ZZZ <MY_SIG_INFO:6>K-0001 <MY_STATE:2>CT <EOR>",
            "<CALL:4>N2XY <QSO_DATE:8>20240601 <TIME_ON:6>235900 <BAND:3>40M <MODE:3>SSB <STATION_CALLSIGN:5>W1ZZZ <MY_SIG_INFO:6>K-0002 <MY_STATE:2>CT <EOR>"
        };

        /// <summary>
        /// Sets Global as MainForm sets it for a park, its state or province and the station call sign.
        /// </summary>
        private static void SetGlobal(string park, string state, string station)
        {
            Global.ParkReference = park;
            Global.LocationDescription = state;
            // Set to true only when a state is given, which matches how the test cases pass CT or
            // ON.
            Global.IsStateOrProvince = !string.IsNullOrEmpty(state);
            Global.StationCallSign = station;
            // Clears the operator, overwrite flags and first date, so values set by an earlier
            // test cannot carry over into this one.
            Global.OperatorCallSign = null;
            Global.ParkReferenceOverwrite = false;
            Global.StationCallSignOverwrite = false;
            Global.OverwriteOperatorCallSign = false;
            Global.FirstQsoDate = string.Empty;
        }

        /// <summary>
        /// Writes the log to a temp file and returns the cleaned records.
        /// </summary>
        private static string[] Clean(string log)
        {
            string logFile = Path.GetTempFileName();
            File.WriteAllText(logFile, log);
            // The inner call returns the path of the temporary QSO log, which the outer call reads
            // back.
            return AdiFileHelper.ParseQsoRecordsToPotaMinimumAdiFields(AdiFileHelper.ParseAdiFileToTempQsoLogFile(logFile));
        }

        [Fact]
        public void CleaningALogKeepsThePotaFieldsAndNamesTheFile()
        {
            SetGlobal("K-0001", "CT", "W1ZZZ");

            string[] records = Clean(Header + string.Join("\n", Records) + "\n");
            // Must run before GetPotaAdiFileName. The expected name carries 20240601, the second
            // record's date, not the first record's 20240602.
            Helper.SetFirstQsoDate(records);
            string potaFile = Helper.GetTempPotaAdiFile(records);

            // Keeps only the record lines, so the header the POTA file starts with is left out of
            // the comparison.
            Assert.Equal(Expected, File.ReadAllLines(potaFile).Where(line => line.StartsWith("<CALL:")));
            Assert.Equal("2", Global.NumberOfQsoInLog);
            Assert.Equal("W1ZZZ@K-0001_20240601_US-CT.adi", Helper.GetPotaAdiFileName());
        }

        [Fact]
        public void ALogWrittenOneFieldToALineGivesTheSameRecords()
        {
            SetGlobal("K-0001", "CT", "W1ZZZ");

            // Puts each field on its own line. The expected records stay the same because no field
            // value contains a space.
            string log = Header + string.Join("\n", Records.Select(record => record.Replace(" ", "\n"))) + "\n";

            Assert.Equal(Expected, Clean(log));
        }

        [Fact]
        public void AContactLoggedTodayInUtcIsNotInTheFutureWestOfUtc()
        {
            SetGlobal("K-0001", "CT", "W1ZZZ");
            // At 00:23 UTC today, Etc/GMT+12 (UTC−12) is still on the previous local day. The
            // record must survive, which means the date check has to use UTC.
            string record = "<call:5>k1abc <qso_date:8>" + DateTime.UtcNow.ToString("yyyyMMdd") + " <time_on:6>002300 <band:3>20m <mode:2>cw <eor>";
            string timeZone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Etc/GMT+12");
            // Clears the cache so TimeZoneInfo.Local picks up the changed TZ.
            TimeZoneInfo.ClearCachedData();

            try
            {
                Assert.Single(Clean(Header + record + "\n"));
            }
            finally
            {
                // Restores TZ even if the assertion fails, so later tests run in the original
                // zone.
                Environment.SetEnvironmentVariable("TZ", timeZone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        /// <summary>
        /// Four cases: a station call sign other than Global's, a state other than CT, band 11m,
        /// and a record with no mode.
        /// </summary>
        [Theory]
        [InlineData("<call:5>k1abc <qso_date:8>20240601 <time_on:6>142300 <band:3>20m <mode:2>cw <station_callsign:5>w2yyy <eor>")]
        [InlineData("<call:5>k1abc <qso_date:8>20240601 <time_on:6>142300 <band:3>20m <mode:2>cw <my_state:2>ny <eor>")]
        [InlineData("<call:5>k1abc <qso_date:8>20240601 <time_on:6>142300 <band:3>11m <mode:2>cw <eor>")]
        [InlineData("<call:5>k1abc <qso_date:8>20240601 <time_on:6>142300 <band:3>20m <eor>")]
        public void ABadRecordStopsTheCleaning(string record)
        {
            SetGlobal("K-0001", "CT", "W1ZZZ");

            Assert.Throws<InvalidDataException>(() => Clean(Header + record + "\n"));
        }

        [Fact]
        public void ForceOverwriteReplacesTheLogsParkStationAndOperator()
        {
            SetGlobal("K-0001", "CT", "W1ZZZ");
            Global.OperatorCallSign = "K2XYZ";
            Global.ParkReferenceOverwrite = true;
            Global.StationCallSignOverwrite = true;
            Global.OverwriteOperatorCallSign = true;

            string[] records = Clean(Header + "<call:5>k1abc <qso_date:8>20240601 <time_on:6>142300 <band:3>20m <mode:2>cw " +
                "<station_callsign:5>w2yyy <operator:5>w3abc <my_sig_info:6>k-0002 <eor>\n");

            // With all three overwrite flags set, the log's station, operator and park are
            // replaced by Global's values.
            Assert.Equal(new[] { "<CALL:5>K1ABC <QSO_DATE:8>20240601 <TIME_ON:6>142300 <BAND:3>20M <MODE:2>CW " +
                "<STATION_CALLSIGN:5>W1ZZZ <OPERATOR:5>K2XYZ <MY_SIG_INFO:6>K-0001 <MY_STATE:2>CT <EOR>" }, records);
        }

        [Fact]
        public void ACanadianParkNamesTheFileWithItsProvince()
        {
            SetGlobal("VE-0001", "ON", "VE3ZZZ");
            // Set directly, because the file name needs only Global and no cleaned log.
            Global.FirstQsoDate = "20240601";

            Assert.Equal("VE3ZZZ@VE-0001_20240601_CA-ON.adi", Helper.GetPotaAdiFileName());
        }
    }
}
