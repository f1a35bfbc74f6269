/*
 * Holds the evacuation route's colour, width and arrow size as static fields, which Draw reads at
 * the start of each route.
 */
using BHP = ZWBHP;
using Zw = ZwSoft.ZwCAD;
using ZW = CalriTor;
using Lib = Library;

namespace ZWBHP_Symbols.Special.EvacuationRoute
{
    class EvacuationRoute_Settings
    {
        internal static Zw.Colors.Color LineColor = Zw.Colors.Color.FromRgb(0, 146, 63);
        internal static double LineWidth = BHP.ZWBHP_Settings.LineWidth;
        internal static double ArrowSize = 4;
    }
}
