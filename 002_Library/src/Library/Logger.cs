/*
 * Logging contract with a single Print method, implemented by the debug, text box and text file
 * loggers.
 */
namespace Library
{
    public interface Logger
    {
        void Print(string message);
    }
}
