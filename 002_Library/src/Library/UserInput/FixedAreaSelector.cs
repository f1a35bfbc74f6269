using Library;

namespace Library.UserInput
{
    /// <summary>
    /// Representation of a user selection consisting of a rectangular or extendable
    /// (with given verticies) area.
    /// </summary>
    public class FixedAreaSelector : IAreaSelector
    {
        private BBox _bbox;

        /// <summary>
        /// Initializes a new instance of the FixedAreaSelector class
        /// with a given bbox.
        /// </summary>
        /// <param name="bBox">Selection area.</param>
        public FixedAreaSelector(BBox bBox)
        {
            // Keeps the given instance, so Selected returns the caller's own BBox and later
            // changes to it show through.
            _bbox = bBox;
        }

        /// <summary>
        /// Using inherited class to inform the program about the themed area
        /// to select.
        /// </summary>
        public void Select()
        {
        }

        /// <summary>
        /// Return selected area.
        /// </summary>
        /// <returns>Selection bbox area</returns>
        public BBox Selected() => _bbox;
    }
}
