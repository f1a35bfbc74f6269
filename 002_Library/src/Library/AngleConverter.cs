/*
 * Converts angles between degrees and radians by multiplying with pi/180 or with its inverse, and
 * does no range normalization.
 */
namespace Library
{
    public class AngleConverter
    {
        public static double Deg2Rad(double degrees)
        {
            return (degrees * (System.Math.PI / 180.0));
        }
        public static double Rad2Deg(double radians)
        {
            return (radians * (180.0 / System.Math.PI));
        }
    }
}
