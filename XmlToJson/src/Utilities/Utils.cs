/*
 * Static helpers for a label converter: conversions between printer points and millimetres or
 * micrometres, lenient parsing of numbers from text, rotation codes, substring extraction, colour
 * strings, and temporary folder handling. Each method is independent and keeps no shared state.
 * The one-argument conversion overloads forward to their two-argument versions at a resolution of
 * 180. The enums hold explicit numeric values, so casts from stored integers depend on those
 * numbers staying as they are.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace XmlToJson.Utilities
{
    public static class Utils
    {
        /// <summary>
        /// The configuration file of a format: "C:\Data\Format\Label.ubf" gives
        /// "C:\Data\CONFIGURATION\Label.ubc", matched in any case and with either separator, so it
        /// also holds where names are case-sensitive.
        /// </summary>
        public static string ConfigurationPath(string formatPath)
        {
            string ubc = Regex.Replace(formatPath, @"\.ubf", ".ubc", RegexOptions.IgnoreCase);
            // The captured separators are written back through $1 and $2, so
            // "C:/Data/format/x.ubc" keeps its forward slashes. A "format" name that is not
            // between two separators is left unchanged.
            return Regex.Replace(ubc, @"([\\/])format([\\/])", "$1CONFIGURATION$2", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Parses with the current culture. A null or unparsable string gives false.
        /// </summary>
        public static bool IsNumeric(this string text)
        {
            double test;
            return double.TryParse(text, out test);
        }

        public static int PointsToMicras(double dPoints, float resolution)
        {
            int nValue = 0;

            try
            {
                // Points divided by the resolution give inches; 25.4 mm per inch times 1000 gives
                // micrometres. For example, 180 points at 180 give 25400.
                nValue = Convert.ToInt32((dPoints / resolution) * 25.4 * 1000);
            }
            catch
            { throw; }

            return nValue;
        }

        public static int PointsToMicras(double dPoints)
        {
            int nValue = 0;

            try
            {
                nValue = PointsToMicras(dPoints, 180);
            }
            catch
            { throw; }

            return nValue;
        }

        public static int PointsToMilimeters(double dPoints)
        {
            int nValue = 0;

            try
            {
                nValue = PointsToMilimeters(dPoints, 180);
            }
            catch
            { throw; }

            return nValue;
        }

        public static int PointsToMilimeters(double dPoints, float resolution)
        {
            int nValue = 0;

            try
            {
                // Convert.ToInt32 rounds to the nearest integer. For example, 360 points at 180
                // give 50.8, which becomes 51.
                nValue = Convert.ToInt32((dPoints / resolution) * 25.4);
            }
            catch
            { throw; }

            return nValue;
        }

        public static int MicrasToPoints(double dMilimeters)
        {
            try
            {
                return MicrasToPoints(dMilimeters, 180);
            }
            catch (Exception)
            {
                // Errors do not propagate here; the result is 0 instead. The points-to-length
                // methods above rethrow.
                return 0;
            }
        }

        public static int MicrasToPoints(double dMilimeters, float resolution)
        {
            try
            {
                // This reverses PointsToMicras. For example, 25400 at 180 gives 180000, and
                // dividing by 1000 gives 180 points.
                double dValue = (dMilimeters * resolution) / 25.4;
                dValue = Math.Round(dValue / 1000, 2);
                return Convert.ToInt32(dValue);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int MilimetersToPoints(double dMilimeters)
        {
            try
            {
                return MilimetersToPoints(dMilimeters, 180);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int MilimetersToPoints(double dMilimeters, float resolution)
        {
            try
            {
                // For example, 10 mm at 180 gives 70.866. That rounds to 70.87 and then converts
                // to 71.
                double dValue = (dMilimeters * resolution) / 25.4;
                dValue = Math.Round(dValue, 2);
                return Convert.ToInt32(dValue);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static double getDouble(String value)
        {
            double result;
            try
            {
                String sep = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                // Both commas and dots become the culture's decimal separator, so "1,5" and "1.5"
                // both give 1.5. A value with both, such as "1.234,5", ends up with two separators
                // and falls back to 0, as does null.
                value = value.Replace(",", sep).Replace(".", sep);
                result = Convert.ToDouble(value);
            }
            catch (Exception)
            {
                result = 0;
            }
            return result;
        }

        public static int getInteger(String value)
        {
            int result;
            try
            {
                String sep = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
                value = value.Replace(",", sep).Replace(".", sep);
                // Any decimal part makes int.Parse fail, so "1.5" gives 0 rather than 1.
                result = int.Parse(value);
            }
            catch (Exception)
            {
                result = 0;
            }
            return result;
        }

        public enum ImageTypes { BlackAndWhite = 0, GreyScale4bpp = 1, FloydSteinberg = 2 };

        public enum Symbology { Ean13 = 1, Ean8 = 2, UccEan128 = 3, Code128 = 4, Interleaved2of5 = 5, Industrial2of5 = 6, Codabar = 7, Code39 = 8, AztecCode = 9, DataMatrix = 10, Pdf417 = 11, MicroPdf417 = 12, Itf14 = 13, QRCode = 14, UpcA = 15, UpcE = 16, MicroQRCode = 17, Pharmacode = 18, CompactPdf417 = 19, MacroPdf417 = 20, Code93 = 21, Ean13_5 = 22, GS1DataBarExpandedStacked = 23, GS1DataBarExpanded = 25, GS1DataBarExpandedCCA = 26, GS1DataBarExpandedCCB = 27, GS1DataBarExpandedStackedCCA = 28, GS1DataBarExpandedStackedCCB = 29, GS1128CCA = 30, GS1128CCB = 31, GS1128CCC = 32 };

        public static int GetRotacion(String rotacion)
        {
            int rot = 0;
            try
            {
                // Codes "1" to "4" map to 0, 90, 180 and 270 degrees. Any other string, including
                // null, leaves rot at 0.
                switch (rotacion)
                {
                    case "1":
                        rot = 0;
                        break;
                    case "2":
                        rot = 90;
                        break;
                    case "3":
                        rot = 180;
                        break;
                    case "4":
                        rot = 270;
                        break;
                }
            }
            catch
            { throw; }
            return rot;
        }

        public static int Rotation90(int rotac)
        {
            rotac += 90;
            // Wraps only once, so results stay in range only for inputs from 0 to 359. For
            // example, 270 becomes 0.
            return rotac < 360 ? rotac : rotac - 360;
        }

        public static String GetSubstringByString(String ini, String fin, String text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            int f1 = text.IndexOf(ini);
            // When ini is missing, the search for fin starts at the beginning of text. Otherwise
            // it starts just after ini.
            int f2 = text.IndexOf(fin, f1 == -1 ? 0 : f1 + ini.Length);
            int len = ini.Length;

            // Setting f1 to -len makes f1 + len equal 0, so the result starts at the beginning of
            // text. For example, "ab]c" with ini "[" and fin "]" gives "ab".
            if (f1 == -1)
                f1 = -len;
            // When fin is missing, the result runs to the end of text. For example, "a[bc" with
            // ini "[" gives "bc".
            if (f2 == -1)
                f2 = text.Length;

            if (len == 0 || f2 < f1)
                return string.Empty;

            // For example, "a[b]c" with "[" and "]" gives f1 = 1 and f2 = 3, so the result is
            // Substring(2, 1), which is "b".
            return text.Substring(f1 + len, f2 - f1 - len);
        }

        public static string GetColor(string colorRGB)
        {
            String colorF = "0x05000000";

            if (colorRGB != null)
            {
                // The given string is used as it stands, without checking its length or content.
                colorF = "0x05" + colorRGB;
            }
            return colorF + "; 15; 15; 15";
        }

        private static String ConvertHexToArgb(String str)
        {
            try
            {
                // Removes every "#" and adds the prefix. A null string throws inside the try, so
                // null is returned.
                return "0x00" + str.Replace("#", "");
            }
            catch
            {
                return null;
            }
        }

        public static int Modulo10(long numero)
        {
            // The result keeps the sign of the input, so -17 gives -7.
            return Convert.ToInt32(numero % 10);
        }

        public static void CreateTempFolder(string tmpFolder)
        {
            if(Directory.Exists(tmpFolder))
            {
                // Removing the existing folder and all its contents first means the new folder
                // always starts empty.
                DeleteTempFolder(tmpFolder);
            }
            Directory.CreateDirectory(tmpFolder);
        }

        public static void DeleteTempFolder(string tmpFolder)
        {
            try
            {
                if (Directory.Exists(tmpFolder))
                {
                    // The recursive delete removes all files and subfolders. Failures are rethrown
                    // to the caller.
                    Directory.Delete(tmpFolder, true);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static void DeleteTempFile(string tmpFolder)
        {
            try
            {
                // The parameter takes a file path. A missing file is skipped without error.
                if (File.Exists(tmpFolder))
                {
                    File.Delete(tmpFolder);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public enum variableType { Text = 1, Numeric = 2, Shift = 3, Counter = 4, Date = 5, Formula = 6 };
        public enum variableField { Barcode = 0, Text = 1 };
    }
}
