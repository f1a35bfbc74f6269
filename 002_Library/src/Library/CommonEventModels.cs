/*
 * Event payloads for handlers: FileSelectedEventArgs carries a path and TextEventArgs carries a
 * message, each fixed by its constructor because both properties have only getters.
 */
using System;

namespace Library
{
    public class FileSelectedEventArgs : EventArgs
    {
        public String Path { get; }
        public FileSelectedEventArgs(string p)
        {
            Path = p;
        }
    }

    /**
     * @brief TextEventArgs raportuje o wiadomości tekstowej
     */
    public class TextEventArgs : EventArgs
    {
        public String Message { get; }
        public TextEventArgs(string message)
        {
            Message = message;
        }
    }
}
