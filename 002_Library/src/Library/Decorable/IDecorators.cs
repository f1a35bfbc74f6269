using System.Collections.Generic;

namespace Library.Decorable
{
    /// <summary>
    /// Represents a container which can hold IDecorable objects.
    /// </summary>
    public interface IDecorators : IDecorable
    {
        /// <summary>
        /// Get or sets a List of IDecorable items which are held by this object.
        /// </summary>
        List<IDecorable> Decorables { get; set; }
        /// <summary>
        /// Add an IDecorable item to the collection.
        /// </summary>
        /// <param name="item">An IDecorable objects which is stored in this object.</param>
        void Add(IDecorable item);
    }
}
