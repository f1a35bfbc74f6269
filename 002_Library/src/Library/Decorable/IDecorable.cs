namespace Library.Decorable
{
    /// <summary>
    /// Represents an item who can be decorated. An item can hold other items realized by interface IDecorators.
    /// </summary>
    public interface IDecorable
    {
        /// <summary>
        /// Called to decorate itself.
        /// </summary>
        void Decorate();
    }
}
