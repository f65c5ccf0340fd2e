/*
 * Loads a comma-delimited watch list of call signs and descriptions into a shared static list,
 * then answers lookups against it. OpenWatchListFile must run first, because both search methods
 * only read WatchListRecords.WatchlistRecords and see whatever the last load left there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class LoTWUsers
    {
        public static bool CheckIfInList(string call)
        {
            if (call != null)
            {
                return false;
            }
            else { return false; }
        }
    }
    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            string aclogFolder = MainWorker.userPathSettings;
            // The watch list lives in a sibling folder, found by swapping that substring in the
            // user settings path.
            aclogFolder = aclogFolder.Replace("CW-Ops-CWT", "ACLog");
            // If that folder is absent, the method returns before clearing, so any earlier records
            // stay in place.
            if (!ApplicationPath.DirectoryExists(aclogFolder)) return;

            try
            {
                aclogFolder += @"\WatchList.txt";
                // Clearing happens before the file check, so a missing file yields an empty list
                // rather than stale entries.
                WatchListRecords.WatchlistRecords.Clear();
                if (ApplicationPath.FileExists(aclogFolder))
                {
                    //Get the data. Each line is a record.
                    List<string> watchList = FileFunctions.ReadAsciiFile(aclogFolder, true);
                    foreach (string s in watchList)
                    {
                        //Parse each record into an array  
                        VariablesWatchListRecords pr = new VariablesWatchListRecords();
                        List<string> thisRecord = StringFunctions.ParseCommaDelimitedData(s);
                        // A line with fewer than two fields throws here; the catch reports it, and
                        // records added before that line stay loaded.
                        pr.Call = thisRecord[0];
                        pr.Description = thisRecord[1];
                        WatchListRecords.WatchlistRecords.Add(pr);
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Watch List",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /*************************************************************************************/
        /*  Search Watch List File for call sign description
        /*************************************************************************************/
        public static string SearchWatchList(string Callsign)
        {
            // Find returns the first record whose Call matches exactly and case-sensitively, so
            // with duplicates the earlier line in the file wins; no match gives an empty string.
            VariablesWatchListRecords x = WatchListRecords.WatchlistRecords.Find(
                delegate (VariablesWatchListRecords z)
                {
                    return z.Call == Callsign;
                });
            if (x != null)
            {
                return x.Description;
            }
            return "";
        } //end SearchWatchList

          ///<summary> 
          /// If found in the watchlist return true.
          ///</summary> 
        public static bool SearchWatchListBool(string Callsign)
        {
            //=================================================================================== 
            try
            {
                // Same first-match lookup as SearchWatchList, but it reports only presence, and
                // any exception also yields false.
                ZalleDor.VariablesWatchListRecords x = ZalleDor.WatchListRecords.WatchlistRecords.Find(
                    delegate (VariablesWatchListRecords z)
                    {
                        return z.Call == Callsign;
                    });
                if (x != null)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }

        } //end SearchWatchListBool

    } //end WatchList
    public class WatchListRecords //reference this list with:  ZalleDor.WatchListRecords.WatchlistRecords 
    {                             //Creating and clearing lists of custom variables. 
        /// <summary>
        /// Shared by every caller in the process; OpenWatchListFile replaces its contents on each
        /// load that finds the folder.
        /// </summary>
        public static List<VariablesWatchListRecords> WatchlistRecords =
            new List<VariablesWatchListRecords>();

    } //end WatchListRecords

    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }

    public class DXSpotsListACLog
    {
        /// <summary>
        /// Holds spot entries in the same Call/Description shape as watch list records.
        /// </summary>
        public static List<VariablesWatchListRecords> DXSpotslist =
            new List<VariablesWatchListRecords>();
    }
} // end NameSpace
