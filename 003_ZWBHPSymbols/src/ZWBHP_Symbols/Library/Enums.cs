namespace ZWBHP_Symbols.Library
{
    /// <summary>
    /// What the library shows 
    /// </summary>
    internal enum LibraryMode
    {
        Bhp,
        Custom
    }
    /// <summary>
    /// Structural kind of visible tree nodes 
    /// </summary>
    internal enum NodeKind
    {
        /// <summary>
        /// These kinds describe tree nodes; LibraryItemKind separately classifies registry records.
        /// </summary>
        BhpFolder,
        Favorites,
        Recent,
        ActiveDrawing,
        UserRoot,
        UserCatalog,
        UserFolder
    }
    /// <summary>
    /// What kind of item registry record 
    /// </summary>
    internal enum LibraryItemKind
    {
        BhpSign,
        CustomDwg,
        DrawingBlock
    }
}
