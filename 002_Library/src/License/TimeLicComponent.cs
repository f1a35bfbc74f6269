/*
 * The time part of a license: UnlimitedLic means no end date, and TimeBoxedLic means a period in
 * days counted from an install date. Both build the code's time fragment with a random leading
 * tag, so repeated GetHash calls return different text.
 */
using Library;
using System;

namespace License
{
    public abstract class TimeLicComponent : AppComponent
    {

    }

    public class TimeBoxedLic : TimeLicComponent
    {
        int _licPeriod;
        /// <summary>
        /// DateTime.MinValue until SetInstalationDate is called; e.g. a 30-day license then reports
        /// "31-01-0001".
        /// </summary>
        DateTime _installDate;

        public TimeBoxedLic()
        {
            _licPeriod = 0;
        }

        public TimeBoxedLic(int licPeriod)
        {
            _licPeriod = licPeriod;
        }

        public override string ToString()
        {
            DateTime dt = ExpirationDate();
            return dt.ToString("dd-MM-yyyy");
        }

        public DateTime ExpirationDate()
        {
            DateTime date = _installDate + new TimeSpan(_licPeriod, 0, 0, 0);
            return date;
        }

        public override string GetHash()
        {
            Random rand = new Random();
            // Next excludes its upper bound, so the tag is 10 to 15.
            int tag = rand.Next(10, 16);
            string hash = UIMath.DecToHex(tag, 1);
            // Three hex digits, e.g. 30 becomes "01E"; periods above 4095 produce more digits.
            hash += _licPeriod.ToString("X3");
            return hash;
        }

        public TimeSpan getLicensePeriod()
        {
            return new TimeSpan(_licPeriod, 0, 0, 0);
        }

        public void SetInstalationDate(DateTime dt)
        {
            _installDate = dt;
        }

    }

    public class UnlimitedLic : TimeLicComponent
    {
        public override string GetHash()
        {
            Random rand = new Random();
            // The tag is 1 to 8, which CodeExploded.IsDigit reads as the mark of an unlimited
            // license.
            int tag = rand.Next(1, 9);
            string hash = UIMath.DecToHex(tag, 1);
            hash += Library.Randomize.calHex(0xFFF);
            return hash;
        }

        public override string ToString()
        {
            return "---";
        }


    }
}
