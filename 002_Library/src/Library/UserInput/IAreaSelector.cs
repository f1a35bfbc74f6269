using Library;

namespace Library.UserInput
{
    /// <summary>
    /// Prefix: "IAS" 
    /// Finally represent the selected area by the user. Must be overridden to act as
    /// Selector.
    /// </summary>
    public interface IAreaSelector
    {
        void Select();
        /// <summary>
        /// Returns the area chosen by Select; a fixed selector returns the one given at
        /// construction.
        /// </summary>
        BBox Selected();
    }
}
