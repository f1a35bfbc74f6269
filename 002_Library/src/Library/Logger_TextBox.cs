/*
 * Logger that appends each message to a WinForms TextBox, writing the newline before the message,
 * so the box's first line stays empty.
 */
using System;
using System.Windows.Forms;

namespace Library
{
    public class Logger_TextBox : Logger
    {
        TextBox _tb;
        public Logger_TextBox(TextBox tb)
        {
            _tb = tb;
        }
        public void Print(string message)
        {
            _tb.AppendText(Environment.NewLine);
            _tb.AppendText(message);
        }
    }
}
