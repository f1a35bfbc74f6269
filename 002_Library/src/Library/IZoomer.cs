using Library;

namespace Library
{
    /// <summary>
    /// Represent the ability to zoom in and out a given 'something'.
    /// </summary>
    public interface IZoomer
    {
        /// <summary>
        /// Zoom to a given BBOX.
        /// </summary>
        /// <param name="bbox">BBox of the area to zoom in.</param>
        void Zoom(BBox bbox);
    }
}
