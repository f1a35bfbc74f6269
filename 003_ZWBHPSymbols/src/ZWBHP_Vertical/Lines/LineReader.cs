using System;
using System.Windows.Forms;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using Library;

namespace ZWBHP_Vertical.Lines
{
    class LineReader
    {
        /// <summary>
        /// Filled on the first read, as AreaReader does; a missing file is read again next time.
        /// </summary>
        static string[] _lines = null;

        static string[] lines
        {
            get
            {
                if (_lines == null)
                    return _lines = Tools.wczytajPlikKonfiguracyjny("Lines.ini");
                else
                    return _lines;
            }
        }

        /// <summary>
        /// Draws the marking of the first line named LineName: name,R,G,B a single colour,
        /// name,R,G,B,R2,G2,B2 two colours.
        /// </summary>
        internal static void DrawLine(String LineName, ITextProvider texts)
        {
            if (lines == null)
            {
                MessageBox.Show(texts.get("IDS_NoConfigFile"));
                return;
            }

            foreach (string line in lines)
            {
                var _linia = line.Split(new char[] { ',' });
                if (_linia[0] != LineName)
                    continue;
                byte[] c = new byte[_linia.Length - 1];
                for (int i = 0; i < c.Length; i++)
                    c[i] = Convert.ToByte(_linia[i + 1], 10);
                if (_linia.Length == 4)
                    SingleLine.PolylineDrawing(c[0], c[1], c[2], texts);
                else
                    TwoColoredLine.DrawTwoColoredLine(c[0], c[1], c[2], c[3], c[4], c[5], ZWBHP.ZWBHP_Settings.ScaleFactor, texts);
                return;
            }
        }

        /// <summary>
        /// Asks whether to delete the base line; true only for the yes keyword.
        /// </summary>
        internal static bool DeleteBaseLine(ITextProvider texts)
        {
            Editor ed = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
            PromptKeywordOptions options = new PromptKeywordOptions("\n" + texts.get("IDS_Drawing_DeleteBaseline"));
            options.Keywords.Add(texts.get("IDS_Yes"));
            options.Keywords.Add(texts.get("IDS_No"));
            options.AllowNone = true;
            PromptResult result = ed.GetKeywords(options);
            return result.Status == PromptStatus.OK && result.StringResult == texts.get("IDS_Yes");
        }

        /// <summary>
        /// Erases each group the polyline belongs to, with the group's other entities; the caller
        /// erases the polyline.
        /// </summary>
        internal static void EraseGrouppedPolyline(Polyline polyline, Transaction tr)
        {
            ObjectIdCollection reactors = polyline.GetPersistentReactorIds();
            if (reactors == null)
                return;
            foreach (ObjectId id in reactors)
            {
                Group group = tr.GetObject(id, OpenMode.ForWrite) as Group;
                if (group == null)
                    continue;
                foreach (ObjectId entId in group.GetAllEntityIds())
                    if (entId != polyline.ObjectId)
                        tr.GetObject(entId, OpenMode.ForWrite).Erase();
                group.Erase();
            }
        }
    }
}
