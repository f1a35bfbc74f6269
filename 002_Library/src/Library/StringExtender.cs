using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Library
{
    public static class DORLEMEX_String
    {
        /// <summary>
        /// Yields only whole chunks, so "abcde".Split(2) gives "ab" and "cd" and drops the rest. A
        /// length of 0 throws DivideByZeroException.
        /// </summary>
        public static IEnumerable<string> Split(this string str, int length)
        {
            return Enumerable.Range(0, str.Length / length).Select(i => str.Substring(i * length, length));
        }
        /// <summary>
        /// Fixed-point with no grouping: Rtos(1234.567, ",", 2) gives "1234,57". precision must lie
        /// in 0..99.
        /// </summary>
        public static string Rtos(Double val, string decSeparator, int precision)
        {
            NumberFormatInfo info = new NumberFormatInfo();
            info.NumberDecimalSeparator = decSeparator;
            info.NumberDecimalDigits = precision;
            info.NumberGroupSeparator = "";
            string fmt = "F";
            return val.ToString(fmt, info);
        }
        /// <summary>
        /// Commas become dots before parsing, so "1,5" gives 1.5 but "1,234.5" fails. Any parse
        /// failure returns 0, the same as the text "0".
        /// </summary>
        public static double AsDouble(this string val)
        {
            CultureInfo info = CultureInfo.InvariantCulture;
            NumberFormatInfo clone = info.NumberFormat.Clone() as NumberFormatInfo;
            clone.NumberDecimalSeparator=".";
            string tmp = val.Replace(",",".");
            double parsed;
            if (Double.TryParse(tmp, NumberStyles.Number, clone, out parsed))
                return parsed;
            else 
                return 0;
        }
    }
    public static class stringExtender
    {
        /// <summary>
        /// Given a string like "1,2", the info object contains the separator.
        /// </summary>
        /// <param name="val">the value to analyze</param>
        /// <param name="format">Separator and groupseparator</param>
        /// <returns></returns>
        public static bool IsNumeric(this string val, IFormatProvider format)
        {
            Double d;
            // format must be a NumberFormatInfo. A CultureInfo casts to null here, and the next
            // line then throws.
            NumberFormatInfo numberInfo = format as NumberFormatInfo;
            val = val.Replace(numberInfo.NumberGroupSeparator, "");
            // Only a decimal point is allowed, so signs, spaces and exponents make the result
            // false.
            bool isNumeric = Double.TryParse(val, NumberStyles.AllowDecimalPoint, format, out d);
            return isNumeric;
        }

        /// <summary>
        /// Reverse a given string.
        /// </summary>
        /// <param name="str"></param>
        /// <returns>reversed string</returns>
        public static string Reverse( this string str )
        {
            // Reverses UTF-16 code units, so surrogate pairs come out split.
            char[] arr = str.ToCharArray(); 
            Array.Reverse(arr);
            return new string(arr);
        }
        /// <summary>
        /// Get the substring between two strings.
        /// </summary>
        /// <param name="strSource">The source string</param>
        /// <param name="strStart">The start substring</param>
        /// <param name="strEnd">The end substring</param>
        /// <returns></returns>
        public static string getBetween(this string strSource, string strStart, string strEnd)
        {
            // Example: "a[b]c" with "[" and "]" gives "b". If either marker is missing, the result
            // is an empty string.
            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int Start;
                int End;
                Start = strSource.IndexOf(strStart, 0) + strStart.Length;
                // End is searched for after the start marker. If strEnd occurs only before it,
                // IndexOf gives -1 and the rest of the string is returned.
                End = strSource.IndexOf(strEnd, Start);
                if (End < Start)
                    return strSource.Substring(Start);

                return strSource.Substring(Start, End - Start);
            }
            else
                return "";
        }
        /// <summary>
        /// Empty all txt in the given string.
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static string Remove(this string s, string txt)
        {
            return s.Replace(txt, "");
        }
        /// <summary>
        /// Removes the first searched text of the given string.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="txt"></param>
        /// <returns></returns>
        public static string RemoveFirst(this string s, string txt)
        {
            // Example: RemoveFirst("abcabc", "b") gives "acabc".
            if (!s.Contains(txt))
                return s;
             
            int start_rem = s.IndexOf(txt);
            int stop_rem = start_rem + txt.Length;
            string tmp1 = s.Substring(0,start_rem);
            string tmp2 = s.Substring(stop_rem);
            return (tmp1+tmp2);
         }
        /// <summary>
        /// Converts a Wild_Card String to a Regular.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        static string WildCardToRegular(string value)
        {
            // Escape turns ? and * into \? and \*, which are then swapped for . and .*. The ^ and
            // $ anchors force a whole-string match: "*.txt" becomes ^.*\.txt$.
            return "^" + Regex.Escape(value).Replace("\\?", ".").Replace("\\*", ".*") + "$";
        }
        /// <summary>
        /// Match the string to the pattern which can contain wildcards.
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static bool WCMatch(this string txt, string pattern)
        {
            // Case-sensitive: "a.TXT" does not match "*.txt".
            return Regex.IsMatch(txt, WildCardToRegular(pattern));
        }

    }
}
