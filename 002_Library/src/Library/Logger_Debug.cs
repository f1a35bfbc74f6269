/*
 * Logger that writes each message as one line to the System.Diagnostics debug output.
 */
using System.Diagnostics;

namespace Library
{
    public class Logger_Debug : Logger
    {
        public void Print(string message)
        {
            Debug.WriteLine(message);
        }
    }
}
