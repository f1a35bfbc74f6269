/*
 * Draws hatched or crossed areas whose colours come from a comma-separated configuration file,
 * Areas.ini. The file is loaded on first use and kept for later calls. DrawArea and DrawX look up
 * a line by area name and pass its colour fields to HatchedArea or CrossedArea, while
 * DrawDisabledArea uses fixed colours.
 */
using System;
using System.Windows.Forms;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using Library;
using CalriTor;
using ZWBHP_Vertical;

namespace ZWBHP_Vertical
{
    namespace Areas
    {
        class AreaReader
        {

            /// <summary>
            /// Cache for the lines of Areas.ini; null until a load returns lines.
            /// </summary>
            static string[] _lines = null;


            static string[] lines
            {
                get
                {
                    // If the load returns null the cache stays null, so the next access reads the
                    // file again.
                    if (_lines == null)
                        return _lines = Tools.wczytajPlikKonfiguracyjny("Areas.ini");
                    else
                        return _lines;

                }
            }

            internal static void DrawArea(String AreaName,ITextProvider texts)
            {
                if (lines == null)
                {
                    MessageBox.Show(texts.get("IDS_NoConfigFile"));
                    return;
                }

                for (int i = 0; i < lines.Length; i++)
                {
                    // Each line has the form name,R,G,B,R2,G2,B2; for example
                    // Park,0,128,0,200,255,200 gives r=0, g=128, b=0 and rb=200, gb=255, bb=200. A
                    // matching line needs all seven fields.
                    var _linia = lines[i].Split(new char[] { ',' });
        
                    // The name match is exact and case-sensitive; the first matching line wins,
                    // and an unknown name draws nothing and shows no message.
                    if (_linia[0] == AreaName)
                    {
                        // Convert.ToByte with base 10 throws for non-numeric text or values
                        // outside 0 to 255, such as 256.
                        byte r = Convert.ToByte(_linia[1], 10);
                        byte g = Convert.ToByte(_linia[2], 10);
                        byte b = Convert.ToByte(_linia[3], 10);

                        byte rb = Convert.ToByte(_linia[4], 10);
                        byte gb = Convert.ToByte(_linia[5], 10);
                        byte bb = Convert.ToByte(_linia[6], 10);

                        HatchedArea.drawHatchedArea(r, g, b, rb, gb, bb,
                                ZWBHP.ZWBHP_Settings.ScaleFactor, "DoubleHatch",texts, false);
                        return;
                    }

                }
            }


            internal static void DrawX(String AreaName,ITextProvider texts)
            {

                if (lines == null)
                {
                    MessageBox.Show(texts.get("IDS_NoConfigFile"));
                    return;
                }

                for (int i = 0; i < lines.Length; i++)
                {
                    var _linia = lines[i].Split(new char[] { ',' });

                    // Same lookup as DrawArea, but only the first colour (fields 1 to 3) is read,
                    // so four fields are enough here.
                    if (_linia[0] == AreaName)
                    {
                        byte r = Convert.ToByte(_linia[1], 10);
                        byte g = Convert.ToByte(_linia[2], 10);
                        byte b = Convert.ToByte(_linia[3], 10);

                        CrossedArea.drawCrossedArea(r, g, b,texts);
                        return;
                    }

                }
            }


            internal static void DrawDisabledArea(ITextProvider texts)
            {
                // Fixed grey and yellow colours, with the last argument true where DrawArea passes
                // false.
                HatchedArea.drawHatchedArea(100, 100, 100, 246, 237, 14, ZWBHP.ZWBHP_Settings.ScaleFactor, "DoubleHatch",texts, true);
            }
        }
    }
}
