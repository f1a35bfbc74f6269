/*
 * Appends lines of the form "local time: message" to a text file. A flag skips a message while an
 * earlier write is still marked in progress. Any write error shows the exception type and its full
 * text in two message boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Library
{
    public class Logger_TxtFile : Logger
    {
        string _path;
        bool threadLock = false;
        public Logger_TxtFile(string path)
        {
            _path = path;

        }
        public void Print(string message)
        {
            try
            {
                if (!threadLock)
                {
                    threadLock = true;
                    File.AppendAllText(_path, DateTime.Now.ToString() + ": " + message + Environment.NewLine);
                    threadLock = false;
                }
            }
            catch(Exception ex)
            {
                // Resets the flag so later messages can be written after a failed write.
                threadLock = false;
                MessageBox.Show(ex.GetType().ToString());
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
