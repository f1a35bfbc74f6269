using System;

namespace Library
{
    /// <summary>
    /// Represents Date and a time
    /// </summary>
    public class TimeStamp
    {
        private DateTime _dt;
        
        public TimeStamp(DateTime dt)
        {
            _dt = dt;
        }

        /// <summary>
        /// Read date from format "dd.MM.yyyy HH:mm:ss"
        /// or from format"yyyy-MM-ddTHH:mm:ssZ?"
        /// </summary>
        /// <param name="dateStamp"></param>
        public TimeStamp(string dateStamp)
        {
            // Parses with the current culture. A null string gives DateTime.MinValue, and
            // unparsable text throws FormatException.
            _dt=Convert.ToDateTime(dateStamp);
        }

        /// <summary>
        /// Yields "yyyy-MM-dd HH:mm:ss" with a 24-hour clock, whatever format was parsed.
        /// </summary>
        public override string ToString()
        {
            return Date() + " " + Hour();
        }

        /// <summary>
        /// return string in format "HH:mm:ss"
        /// </summary>
        /// <returns></returns>
        public string Hour()
        {
            return _dt.ToString("HH:mm:ss");
        }
        /// <summary>
        /// returns string in format "yyyy-MM-dd"
        /// </summary>
        /// <returns></returns>
        public string Date()
        {
            return _dt.ToString("yyyy-MM-dd");
        }
        /// <summary>
        /// Returns instance as System.DateTime.
        /// </summary>
        /// <returns></returns>
        public DateTime AsDate()
        {
            return _dt;
        }
    }
}
