namespace Library
{
    /// <summary>
    /// Prefix:"COM"
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Single entry point with no arguments and no result.
        /// </summary>
        void Run();
    }
}
