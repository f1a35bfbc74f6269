/*
 * Marker exception types with no extra data, plus an EventArgs that holds the Exception passed to
 * its constructor.
 */
using System;

namespace Library
{
    public class InvaildInputException : Exception
    {

    }

    public class Exception_Args : EventArgs
    {
        Exception es;

        public Exception_Args(Exception es)
        {
            this.es = es;
        }
    }

    public class NothingSelectedException : Exception
    {

    }
}
