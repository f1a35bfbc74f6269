/*
 * Converts between integers and hex strings and computes a two-argument arctangent.
 */
using System;
using System.Globalization;

namespace Library
{
    public class UIMath
    {
        public static string DecToHex(int dec, int digits)
        {
            // "X" plus a digit count pads with zeros to at least that many uppercase hex digits;
            // for example, 255 with 4 digits gives 00FF.
            string strFmtSpec = "X" + digits.ToString();
            string hexval = dec.ToString(strFmtSpec);
            return hexval;
        }

        public static long HexToDec(string hexval)
        {
            // Expects bare hex digits, because NumberStyles.HexNumber rejects a 0x prefix.
            return long.Parse(hexval, NumberStyles.HexNumber);
        }
        /// <summary>
        /// Theta=Winkel im 2dim.
        /// </summary>
        /// <param name="y"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        public static double Atan(double y, double x)
        {
            // For x < 0, pi is subtracted, so results fall between -3pi/2 and -pi/2; for example,
            // y=1 and x=-1 give -pi/4 - pi.
            if (x > 0.0)
                return Math.Atan(y / x);
            else if (x < 0.0)
                return Math.Atan(y / x) - Math.PI;
            else
            {
                // On the y axis the result is pi/2 or -pi/2 by the sign of y, and 0 at the origin.
                if (y > 0.0)
                    return Math.PI / 2;
                else if (y < 0.0)
                    return -Math.PI / 2;
                else
                    return 0.0;
            }
        }
    }
}
