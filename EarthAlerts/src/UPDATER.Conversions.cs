/*
 * Converts and formats values for display: unit conversions that take and return numeric strings,
 * a great-circle distance between two latitude/longitude points, a split of a seconds count into
 * parts, and mapping of US time-zone abbreviations to daylight-aware short or long names. The
 * distance method chains the degree-to-radian helper and an arctangent-based arc cosine, and those
 * three catch their own exceptions, report them through Program.HandleTheError and yield 0. The
 * length and temperature conversions choose one decimal place or a whole number depending on
 * whether the input string contains a period. Rounding goes through one helper that sends
 * midpoints away from zero. A separate certificate class supplies validation checks that accept a
 * certificate only when no error is reported.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Forms;

namespace EarthAlerts
{
    internal static partial class UPDATER
    {
        /// <summary>
        /// Returns a display name for a US zone abbreviation, switching to the daylight form when
        /// the location observes daylight saving and Windows reports the matching zone in daylight
        /// time right now. Example: "CST" for "TX" in July gives "CDT", or "Central Daylight Time"
        /// when bUseLongName is true, while "MST" for "AZ" always gives "MST" or "Mountain Standard
        /// Time". An abbreviation not in the switch comes back unchanged.
        /// </summary>
        private static string Utility_TimeZone_Tag_Location_UnitedStates(string sLocation_StateCode, string sLocation_TimeZone, bool bUseLongName)
        {
            // Never reassigned, so each "bUseLongName == blnOk" test reduces to bUseLongName being
            // true.
            var blnOk = true;
            var sResult = sLocation_TimeZone;

            // Locations that never switch to daylight time; the pipes keep the codes apart inside
            // one string.
            string sNoDST = "AZ" + "|" + "GU" + "|" + "HI" + "|" + "PR" + "|" + "VI";

            // A substring test, so any state code found anywhere in the joined list counts as
            // observing no daylight saving.
            bool bUseDaylightSavings = (!sNoDST.Contains(sLocation_StateCode));

            switch (sLocation_TimeZone)
            {
                // Zones handled without a daylight check only change when a long name is asked
                // for; otherwise the input abbreviation is returned as is.
                case "AST":
                    {
                        if (bUseLongName && bUseLongName == blnOk)
                        {
                            sResult = "Atlantic Standard Time";
                        }
                        break;
                    }
                case "EST":
                    {
                        // The daylight test uses DateTime.Now, so the label reflects when this
                        // runs, not the time of any event being shown. FindSystemTimeZoneById
                        // throws when the Windows zone id is absent, and nothing here catches it.
                        if (bUseDaylightSavings == true && TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time").IsDaylightSavingTime(DateTime.Now))
                        {
                            if (bUseLongName == false)
                            {
                                sResult = "EDT";
                            }
                            else
                            {
                                if (bUseLongName == blnOk)
                                {
                                    sResult = "Eastern Daylight Time";
                                }
                            }
                        }
                        else
                        {
                            if (bUseLongName && bUseLongName == blnOk)
                            {
                                sResult = "Eastern Standard Time";
                            }
                        }
                        break;
                    }
                case "CST":
                    {
                        if (bUseDaylightSavings == true && TimeZoneInfo.FindSystemTimeZoneById("Central Standard Time").IsDaylightSavingTime(DateTime.Now))
                        {
                            if (bUseLongName == false)
                            {
                                sResult = "CDT";
                            }
                            else
                            {
                                if (bUseLongName == blnOk)
                                {
                                    sResult = "Central Daylight Time";
                                }
                            }
                        }
                        else
                        {
                            if (bUseLongName && bUseLongName == blnOk)
                            {
                                sResult = "Central Standard Time";
                            }
                        }
                        break;
                    }
                case "MST":
                    {
                        if (bUseDaylightSavings == true && TimeZoneInfo.FindSystemTimeZoneById("Mountain Standard Time").IsDaylightSavingTime(DateTime.Now))
                        {
                            if (bUseLongName == false)
                            {
                                sResult = "MDT";
                            }
                            else
                            {
                                if (bUseLongName == blnOk)
                                {
                                    sResult = "Mountain Daylight Time";
                                }
                            }
                        }
                        else
                        {
                            if (bUseLongName && bUseLongName == blnOk)
                            {
                                sResult = "Mountain Standard Time";
                            }
                        }
                        break;
                    }
                case "PST":
                    {
                        if (bUseDaylightSavings == true && TimeZoneInfo.FindSystemTimeZoneById("Pacific Standard Time").IsDaylightSavingTime(DateTime.Now))
                        {
                            if (bUseLongName == false)
                            {
                                sResult = "PDT";
                            }
                            else
                            {
                                if (bUseLongName == blnOk)
                                {
                                    sResult = "Pacific Daylight Time";
                                }
                            }
                        }
                        else
                        {
                            if (bUseLongName && bUseLongName == blnOk)
                            {
                                sResult = "Pacific Standard Time";
                            }
                        }
                        break;
                    }
                case "AKST":
                    {
                        if (bUseDaylightSavings == true && TimeZoneInfo.FindSystemTimeZoneById("Alaskan Standard Time").IsDaylightSavingTime(DateTime.Now))
                        {
                            if (bUseLongName == false)
                            {
                                sResult = "AKDT";
                            }
                            else
                            {
                                if (bUseLongName == blnOk)
                                {
                                    sResult = "Alaskan Daylight Time";
                                }
                            }
                        }
                        else
                        {
                            if (bUseLongName && bUseLongName == blnOk)
                            {
                                sResult = "Alaskan Standard Time";
                            }
                        }
                        break;
                    }
                case "HAST":
                    {
                        if (bUseDaylightSavings == true && TimeZoneInfo.FindSystemTimeZoneById("Aleutian Standard Time").IsDaylightSavingTime(DateTime.Now))
                        {
                            if (bUseLongName == false)
                            {
                                sResult = "HADT";
                            }
                            else
                            {
                                if (bUseLongName == blnOk)
                                {
                                    sResult = "Aleutian Daylight Time";
                                }
                            }
                        }
                        else
                        {
                            // Unlike the other zones, the standard-time short name is set
                            // explicitly, though it equals the input.
                            if (bUseLongName == false)
                            {
                                sResult = "HAST";
                            }
                            else
                            {
                                if (bUseLongName == blnOk)
                                {
                                    sResult = "Aleutian Standard Time";
                                }
                            }
                        }
                        break;
                    }
                case "HST":
                    {
                        if (bUseLongName && bUseLongName == blnOk)
                        {
                            sResult = "Hawaiian Standard Time";
                        }
                        break;
                    }
                case "SST":
                    {
                        if (bUseLongName && bUseLongName == blnOk)
                        {
                            sResult = "Samoa Standard Time";
                        }
                        break;
                    }
                case "GST":
                    {
                        // The one zone whose short name differs from its input abbreviation even
                        // without daylight saving.
                        if (bUseLongName == false)
                        {
                            sResult = "ChST";
                        }
                        else
                        {
                            if (bUseLongName == blnOk)
                            {
                                sResult = "Chamorro Standard Time";
                            }
                        }
                        break;
                    }
            }

            return sResult;

        }

        /// <summary>
        /// Selects the earth radius used by the great-circle distance.
        /// </summary>
        public enum enumDistanceMeasurement
        {
            Miles = 1,
            Kilometers = 2
        }

        private enum enumEarthquakes_Type
        {
            Global = 1,
            Locations_Global = 2,
            Locations_UnitedStates = 3
        }

        /// <summary>
        /// Numbering starts at 1; the later members take 2, 3 and 4.
        /// </summary>
        private enum enumLocalForecast_Component
        {
            Day = 1,
            IconFile,
            ForecastBite,
            Temperature,
        }

        /// <summary>
        /// Numbering starts at 0 because no values are given.
        /// </summary>
        private enum enumUpdateResults
        {
            WaitingFirstUpdate,
            UpdatingNow,
            StoppedByUser,
            Good,
            Fair_LastUpdateHadSeveralErrors,
            Poor_LastUpdateHadManyErrors,
            Poor_LastUpdateTookTooLong
        }

        private enum enumWeather_CurrentConditions_PrimaryLocation_Processing
        {
            None,
            Global,
            UnitedStates
        }

        /// <summary>
        /// Spherical law of cosines: the cosine of the central angle is computed from both
        /// latitudes and the longitude difference, turned into an angle in radians, multiplied by
        /// the radius and floored to a whole number. Example: two points on the equator one degree
        /// of longitude apart give an angle of about 0.017453 rad, so 69 miles or 111 kilometers. A
        /// distance type other than Miles or Kilometers leaves the result at 0.
        /// </summary>
        private static int Utility_Calculate_GreatCircleFormula(double dLocation1_Latitude, double dLocation1_Longitude, double dLocation2_Latitude, double dLocation2_Longitude, enumDistanceMeasurement iDistanceType)
        {
            int iResult = 0;

            try
            {
                double dRadiusInMilesBase = 3956.665; // miles
                double dRadiusInKilometers = 6367.52645; // kilometers

                // Latitudes are converted in place; longitudes stay in degrees and only their
                // difference is converted below.
                dLocation1_Latitude = Utility_Calculate_Rad(dLocation1_Latitude);
                dLocation2_Latitude = Utility_Calculate_Rad(dLocation2_Latitude);

                // Math.Min caps rounding overshoot above 1 so the arc cosine input stays in range;
                // for identical points it is exactly 1 and the distance is 0.
                double dARCCOSX = Utility_Calculate_ArcCos(Math.Min(1.0, Math.Sin(dLocation1_Latitude) * Math.Sin(dLocation2_Latitude) + Math.Cos(dLocation1_Latitude) * (Math.Cos(dLocation2_Latitude) * Math.Cos(Utility_Calculate_Rad(dLocation2_Longitude - dLocation1_Longitude)))));

                if (iDistanceType == enumDistanceMeasurement.Miles)
                {
                    iResult = (int)Math.Floor((dARCCOSX * dRadiusInMilesBase));
                }
                else if (iDistanceType == enumDistanceMeasurement.Kilometers)
                {
                    iResult = (int)Math.Floor((dARCCOSX * dRadiusInKilometers));
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Calculate_GreatCircleFormula", ex, false);
                iResult = 0;
            }

            return iResult;
        }

        /// <summary>
        /// Degrees to radians: Atan(1) is pi/4, so X / 45 * pi/4 equals X * pi / 180; 180 degrees
        /// gives pi.
        /// </summary>
        private static double Utility_Calculate_Rad(double X)
        {
            double dResults = 0;

            try
            {
                dResults = ((X) / 45.0 * Math.Atan(1.0));
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Utility_Calculate_Rad", ex, false);
                dResults = 0;
            }

            return dResults;
        }

        private static double Utility_Calculate_ArcCos(double dX)
        {
            double dReturnValue = 0;

            try
            {
                // Arc cosine from arctangent: atan(-x / sqrt(1 - x²)) + pi/2. At x = 1 the
                // division gives negative infinity in double arithmetic, atan gives -pi/2 and the
                // result is 0; at x = -1 it gives pi.
                dReturnValue = Math.Atan(dX / (Math.Sqrt(dX * dX * -1 + 1)) * -1) + 2 * Math.Atan(1);
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Utility_Calculate_ArcCos", ex, false);
                dReturnValue = 0;
            }

            return dReturnValue;
        }

        /// <summary>
        /// Rounds to the nearest value at the given places, sending exact midpoints away from zero,
        /// so 0.5 at 0 places becomes 1, not 0.
        /// </summary>
        private static double Utility_Calculate_RoundUp(double dValue, int iDecimalPlaces)
        {
            return Math.Round(dValue, iDecimalPlaces, MidpointRounding.AwayFromZero);
        }

        public static string Utility_Convert_HectoPascalsToInchesMercury(string sHPA)
        {
            // Two decimals; 1013.25 hPa gives 29.92.
            return (Utility_Calculate_RoundUp(double.Parse(sHPA) * 0.029529980164712, 2)).ToString();
        }

        public static string Utility_Convert_InchesMercuryToHectoPascals(string sInchesHG)
        {
            // Whole hectopascals; 29.92 inHg is 1013.2076 and gives 1013.
            return (Utility_Calculate_RoundUp(double.Parse(sInchesHG) * 33.86389, 0)).ToString();
        }

        public static string Utility_Convert_CelsiusToFahrenheit(string sCelsius)
        {
            var dResult = ((double.Parse(sCelsius) * 9) / 5) + 32;

            // "|" binds tighter than "&&", so this reads: input has a period and the result lies
            // outside 0 to 1. Example: "21.5" gives 70.7, while "21" gives 69.8 and goes to the
            // whole-number branch.
            if (sCelsius.Contains(".") && dResult < 0 | dResult > 1)
            {
                return Utility_Calculate_RoundUp(dResult, 1).ToString();
            }
            else
            {
                // Convert.ToInt32 rounds midpoints to even, unlike the helper above; "-17.5" gives
                // 0.5, fails the range test and returns "0".
                return Convert.ToInt32(dResult).ToString();

            }

        }

        public static string Utility_Convert_FahrenheitToCelsius(string sFahrenheit)
        {
            double dResult = (((double.Parse(sFahrenheit) - 32) * 5) / 9);

            // Same precedence as the Celsius conversion: one decimal only for input with a period
            // and a result outside 0 to 1; "33.8" gives 0.999…, which lands here and becomes "1".
            if (sFahrenheit.Contains(".") && dResult < 0 | dResult > 1)
            {
                return Utility_Calculate_RoundUp(dResult, 1).ToString();
            }
            else
            {
                return Convert.ToInt32(dResult).ToString();

            }
        }

        public static string Utility_Convert_MetersToFeet(string sMeters)
        {
            // One foot is exactly 0.3048 m, so dividing converts meters to feet; "100" gives
            // 328.08, returned as "328".
            var dResult = double.Parse(sMeters) / 0.3048;

            if (sMeters.Contains("."))
            {
                return Utility_Calculate_RoundUp(dResult, 1).ToString();
            }
            else
            {
                return Convert.ToInt32(dResult).ToString();
            }
        }

        public static string Utility_Convert_FeetToMeters(string sFeet)
        {
            // "10.0" gives 3.048, returned as "3".
            var dResult = double.Parse(sFeet) * 0.3048;

            if (sFeet.Contains("."))
            {
                return Utility_Calculate_RoundUp(dResult, 1).ToString();
            }
            else
            {
                return Convert.ToInt32(dResult).ToString();
            }
        }

        public static string Utility_Convert_MilesToKilometers(string sMiles)
        {
            // "26.2" gives 42.165…, returned as "42.2".
            var dResult = double.Parse(sMiles) * 1.609344;

            if (sMiles.Contains("."))
            {
                return Utility_Calculate_RoundUp(dResult, 1).ToString();
            }
            else
            {
                return Convert.ToInt32(dResult).ToString();
            }
        }

        public static string Utility_Convert_KilometersToMiles(string sKilometers)
        {
            // "10" gives 6.21371192, returned as "6".
            var dResult = double.Parse(sKilometers) * 0.621371192;

            if (sKilometers.Contains("."))
            {
                return Utility_Calculate_RoundUp(dResult, 1).ToString();
            }
            else
            {
                return Convert.ToInt32(dResult).ToString();
            }
        }

        public static string Utility_Convert_InchesToCentimeters(string sInches)
        {
            // Always one decimal, whatever the input's format; "1" gives "2.5".
            return Utility_Calculate_RoundUp(double.Parse(sInches) * 2.54, 1).ToString();
        }

        public static string Utility_Convert_InchesToMillimeters(string sInches)
        {
            // "1" gives "25.4".
            return Utility_Calculate_RoundUp(double.Parse(sInches) * 25.4, 1).ToString();
        }

        public static string Utility_Convert_CentimetersToInches(string sCentimeters)
        {
            var dResult = double.Parse(sCentimeters) * 0.3937;

            // Results under one inch keep two decimals so small amounts do not round to 0.
            if (dResult < 1)
            {
                var sResult = Utility_Calculate_RoundUp(dResult, 2).ToString();
                // A length of 3 means one digit after "0." was produced, so a trailing zero keeps
                // two decimals: 1.27 cm gives 0.49999…, rounded to 0.5, shown as "0.50". A result
                // of 0 is "0" and is not padded.
                if (sResult.Length == 3)
                {
                    sResult = sResult + "0";
                }
                return sResult;
            }
            else
            {
                return Utility_Calculate_RoundUp(dResult, 1).ToString();
            }
        }

        public static string Utility_Convert_MillimetersToInches(string sMillimeters)
        {
            // Same handling as the centimeter conversion with a factor ten times smaller; 12.7 mm
            // gives "0.50".
            var dResult = double.Parse(sMillimeters) * 0.03937;

            if (dResult < 1)
            {
                var sResult = Utility_Calculate_RoundUp(dResult, 2).ToString();
                if (sResult.Length == 3)
                {
                    sResult = sResult + "0";
                }
                return sResult;
            }
            else
            {
                return Utility_Calculate_RoundUp(dResult, 1).ToString();
            }
        }

        /// <summary>
        /// Splits a seconds count and returns one part chosen by name. Example: 200000 seconds
        /// gives 3333 minutes, 33 after whole hours, 55 hours, 2 whole days and 7 hours after them,
        /// so "Minutes" returns 33, "Hours" returns 7 and "Days" returns 2. Any other name returns
        /// 0.
        /// </summary>
        private static int Utility_Convert_ElapsedTime(int iSecondsIn, string sTimeIntervalDesired)
        {
            int iResult = 0;
            try
            {
                var seconds = iSecondsIn % 60;
                var minutes = iSecondsIn / 60;

                var mins = minutes % 60;
                var hours = minutes / 60;

                // hrs holds whole days and days holds leftover hours; the switch below returns
                // each under the matching case name.
                var hrs = hours / 24;
                var days = hours % 24;

                switch (sTimeIntervalDesired)
                {
                    case "Minutes":
                        {
                            iResult = mins;
                            break;
                        }
                    case "Hours":
                        {
                            iResult = days;
                            break;
                        }
                    case "Days":
                        {
                            iResult = hrs;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                Program.HandleTheError("UPDATER - Utility_Convert_ElapsedTime", ex, false);
            }

            return iResult;
        }
    }

    public class TrustAllCertificatePolicy : ICertificatePolicy
    {
        /// <summary>
        /// Matches the shape of a RemoteCertificateValidationCallback and returns true only when
        /// the TLS layer reports no policy errors.
        /// </summary>
        public static bool TrustAllCertificateCallback(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Legacy ICertificatePolicy check; a certificate is accepted only when the problem code is
        /// 0.
        /// </summary>
        public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
        {
            return certificateProblem == 0;
        }
    }

}
