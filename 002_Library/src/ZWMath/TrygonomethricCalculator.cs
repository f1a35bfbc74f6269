/*
 * Computes the secant of an angle in radians as 1 divided by Math.Cos.
 */
using System;

namespace ZWMath
{
    public class TrygonomethricCalculator
    {
        public static double secf(double l)
        {
            return 1 / Math.Cos(l);
        }
    }
}
