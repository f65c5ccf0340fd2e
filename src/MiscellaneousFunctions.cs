/*
 * Shows the About box with the assembly version, and works out the bearing and distance from the
 * operator's location in Variables to a state or province centre. The lookup table is parsed into
 * a dictionary on the first call and kept in a static field for later calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class MiscellaneousFunctions
    {
        // A central point of each US state, DC and each Canadian province and territory: abbreviation, latitude, longitude
        private const string StateAndSectionTable =
            "AL 32.79 -86.83;AK 63.59 -154.49;AZ 34.27 -111.66;AR 34.89 -92.44;CA 37.18 -119.47;CO 38.99 -105.55;CT 41.62 -72.73;" +
            "DE 38.99 -75.51;DC 38.90 -77.02;FL 28.63 -82.45;GA 32.64 -83.44;HI 20.29 -156.37;ID 44.35 -114.61;IL 40.04 -89.20;" +
            "IN 39.89 -86.28;IA 42.08 -93.50;KS 38.49 -98.38;KY 37.53 -85.30;LA 31.07 -92.00;ME 45.37 -69.24;MD 39.06 -76.80;" +
            "MA 42.26 -71.81;MI 44.35 -85.41;MN 46.28 -94.31;MS 32.74 -89.67;MO 38.36 -92.46;MT 47.05 -109.63;NE 41.54 -99.80;" +
            "NV 39.33 -116.63;NH 43.68 -71.58;NJ 40.19 -74.67;NM 34.41 -106.11;NY 42.95 -75.53;NC 35.56 -79.39;ND 47.45 -100.47;" +
            "OH 40.29 -82.79;OK 35.59 -97.49;OR 43.93 -120.56;PA 40.88 -77.80;RI 41.68 -71.56;SC 33.92 -80.90;SD 44.44 -100.23;" +
            "TN 35.86 -86.35;TX 31.48 -99.33;UT 39.31 -111.67;VT 44.07 -72.67;VA 37.52 -78.85;WA 47.38 -120.45;WV 38.64 -80.62;" +
            "WI 44.62 -89.99;WY 43.00 -107.55;AB 55.00 -115.00;BC 53.73 -127.65;MB 55.00 -97.50;NB 46.50 -66.16;NL 53.14 -57.66;" +
            "NS 45.00 -63.00;NT 64.83 -124.85;NU 70.30 -83.11;ON 50.00 -85.00;PE 46.25 -63.20;QC 52.94 -73.55;SK 55.00 -106.00;" +
            "YT 64.28 -135.00";

        /// <summary>
        /// Null until the first call to StateAndSectionLatLong fills it.
        /// </summary>
        private static Dictionary<string, double[]> stateAndSectionLatLong;

        public static void DisplayHelpAbout()
        {
            // The version shown is read from the assembly's metadata.
            MessageBox.Show("FENVIDEX's CWops CWT Contest Log\r\nVersion " + typeof(MiscellaneousFunctions).Assembly.GetName().Version, "About",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Shows the great-circle bearing and distance from the operator's location to a US state or a Canadian province
        public static void StateAndSectionLatLong(string spc, string country, Label lblBearing, Label lblMiles)
        {
            if (stateAndSectionLatLong == null)
            {
                stateAndSectionLatLong = new Dictionary<string, double[]>();
                // Each ';' entry is split on its spaces into the abbreviation, latitude and
                // longitude. InvariantCulture makes '.' the decimal point whatever the user's
                // locale.
                foreach (string entry in StateAndSectionTable.Split(';'))
                {
                    string[] parts = entry.Split(' ');
                    stateAndSectionLatLong[parts[0]] = new[] { double.Parse(parts[1], CultureInfo.InvariantCulture), double.Parse(parts[2], CultureInfo.InvariantCulture) };
                }
            }

            double[] latLong;
            string countryUpper = country.Trim().ToUpper();
            // An empty country counts as North America, so an abbreviation alone is enough. Any
            // other country clears both labels.
            bool northAmerica = countryUpper.Length == 0 || countryUpper == "USA" || countryUpper == "US" || countryUpper == "UNITED STATES" || countryUpper == "CANADA";
            // The key is trimmed and upper-cased, so " ma" finds "MA".
            if (!northAmerica || !stateAndSectionLatLong.TryGetValue(spc.Trim().ToUpper(), out latLong))
            {
                lblBearing.Text = "";
                lblMiles.Text = "";
                return;
            }

            double lat1 = Variables.MyLatitude * Math.PI / 180, lat2 = latLong[0] * Math.PI / 180;
            double deltaLong = (latLong[1] - Variables.MyLongitude) * Math.PI / 180;
            // This is the initial great-circle bearing. Atan2 returns -180 to 180 degrees here.
            double bearing = Math.Atan2(Math.Sin(deltaLong) * Math.Cos(lat2),
                Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(deltaLong)) * 180 / Math.PI;
            double haversine = Math.Pow(Math.Sin((lat2 - lat1) / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(deltaLong / 2), 2);
            // The haversine distance uses a mean Earth radius of 3958.8 miles.
            double miles = 2 * 3958.8 * Math.Asin(Math.Sqrt(haversine));

            // Adding 360 before the modulo maps a bearing of -75 to 285.
            lblBearing.Text = Math.Round((bearing + 360) % 360).ToString() + " degrees";
            lblMiles.Text = Math.Round(miles).ToString() + " miles";
        }
    }
}
