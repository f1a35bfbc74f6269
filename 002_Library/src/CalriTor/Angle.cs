using System;

namespace CalriTor
{
    /// <summary>
    /// Opaque interface for type safety and unit conversion..
    /// </summary>
    public class Angle
    {
        private double _a;
        /// <summary>
        /// Private, so every Angle is made through ByRadian or ByDegree and the unit stays
        /// explicit.
        /// </summary>
        private Angle(double rad)
        {
            _a = rad;
        }
        /// <summary>
        /// Creates an Angle instance from a given radian value.
        /// </summary>
        /// <param name="Radians"></param>
        /// <returns></returns>
        public static Angle ByRadian(double Radians)
        {
            return new Angle(Radians);
        }
        /// <summary>
        /// Creates an Angle instance from a given degrees value.
        /// </summary>
        /// <param name="deg"></param>
        /// <returns></returns>
        public static Angle ByDegree(double deg)
        {
            // No normalisation: ByDegree(180) gives PI radians, and ByDegree(450) keeps 450
            // degrees up to rounding.
            return new Angle(deg / 180 * Math.PI);
        }
        /// <summary>
        /// Returns the Angle value in degrees
        /// </summary>
        public double Degree
        {
            get
            {
                return _a * 180.0 / Math.PI;
            }
        }
        /// <summary>
        /// Returns the Angle value in radians
        /// </summary>
        public double Radian
        {
            get
            {
                return _a;
            }
        }
    }
}
