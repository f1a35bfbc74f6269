namespace ZWBHP_Vertical.Route
{
    /// <summary>
    /// The dialog's last choices, kept for the session.
    /// </summary>
    static class RouteConfig_Settings
    {
        internal static int SelectedDirection;
        internal static int SelectedPurpose;
        internal static int SelectedType;
        internal static int SelectedRefLine;
    }
}
