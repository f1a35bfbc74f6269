/*
 * Builds random hex strings and uppercase alphanumeric strings from one shared Random, created on
 * first use.
 */
using System;
using System.Linq;
namespace Library
{
    public class Randomize
    {
        private static Random rnd;
        public static string calHex(int Max)
        {
            if (rnd == null)
                rnd = new Random();
            // Next excludes Max, so values run from 1 to Max-1; digits is floor(log10(Max)), so
            // Max 1000 gives 3 and pads the result to at least three hex digits.
            int res = rnd.Next(1, Max);
            int digits = Convert.ToInt32(Math.Floor(Math.Log10(Max)));
            string tmp = UIMath.DecToHex(res, digits);
            return tmp;
        }

        public static String RandomString(int length)
        {
            if (rnd == null)
                rnd = new Random();
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            return new string(Enumerable.Repeat(chars, length)
              .Select(s => s[rnd.Next(s.Length)]).ToArray());
        }
    }
}
