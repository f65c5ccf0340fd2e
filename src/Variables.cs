/*
 * Static state shared across the forms: operator settings, the current band and mode, registration
 * status, CQ repeat settings, and the contact log together with its record type.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ZalleDor
{
    public static class Variables
    {
        public static Color ActiveTextBoxBackColor = Color.LightGreen;
        public static Color TextBoxBackColor = Color.White;
        // 0 = off, 1 = call box only, 2 = every box
        public static int VoiceNavigationEnabled = 0;
        public static string RSTDefaultCW = "599";
        public static string RSTDefaultPH = "59";
        public static string RSTDefaultDIG = "599";
        public static bool RecordRST = false;
        public static bool LeapOverRSTFields = false;
        /// <summary>
        /// Must be one of MainWorker.Bands, because SetBand looks up a menu item by this value.
        /// </summary>
        public static string currentBand = "20";
        public static string currentMode = "CW";
        // "" = unregistered; only an accepted registration sets "12.0"
        public static string userPasswordStatus = "";
        // The operator's own location, by default the centre of the contiguous US
        public static double MyLatitude = 39.83;
        public static double MyLongitude = -98.58;
    }

    public static class CW
    {
        /// <summary>
        /// Set by F1, cleared by EscReset and checked by LooptimerDelay_Tick.
        /// </summary>
        public static bool RepeatOn = false;
        public static double RepeatDelay = 2;
        public static string CQMessage = "CQ CWT";
    }

    public static class QSOList
    {
        /// <summary>
        /// Form1_Load replaces this list when Log.xml exists, and LogContact appends to it.
        /// </summary>
        public static List<VariablesQSORecord> QSOlist = new List<VariablesQSORecord>();

        public static int CountOnBand(string band)
        {
            // The band is compared as an exact string, so "20" matches only "20".
            return QSOlist.FindAll(qso => qso.fldBand == band).Count;
        }
    }

    // One contact: fld + the suffix of each entry box on the main window
    public class VariablesQSORecord
    {
        /// <summary>
        /// LogContact fills these by reflection from the entry box names, so each box suffix needs
        /// a field here. XmlSerializer writes these public fields to Log.xml.
        /// </summary>
        public string fldCall, fldNameR, fldSpcNum, fldRSTS, fldRSTR, fldBand, fldMode, fldAge, fldARCI, fldCheck, fldComments, fldContinent,
            fldCountyR, fldCQZone, fldFists, fldFrequency, fldGrid, fldIARUzone, fldIOTA, fldITUz, fldLightHouse, fldOther1, fldOther2, fldOther3,
            fldOther4, fldOther5, fldOther6, fldOther7, fldOther8, fldPoints, fldPower, fldPrecedence, fldPrefix, fldPropMode, fldQSLConfByR,
            fldQSLConfByS, fldQSLR, fldQSLS, fldQTHGroup, fldSatName, fldSerialNoR, fldSPC, fld1010, fldState, fldTimeOff, fldCategory,
            fldCountryWorked, fldClass;
        /// <summary>
        /// LogContact sets these in UTC, formatted as yyyy-MM-dd and HH:mm.
        /// </summary>
        public string fldDateStr, fldTimeOnStr;
    }
}
