using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace CalriTor
{
    public static class ZWPrinter
    {
        /// <summary>
        /// Writes the status on the command line.
        /// </summary>
        public static void Print(ErrorStatus status)
        {
            Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\n" + status);
        }
    }

    public static class PointExtender
    {
        public static Point2d As2D(this Point3d p)
        {
            return new Point2d(p.X, p.Y);
        }
    }

    public static class ExportToFile
    {
        /// <summary>
        /// Writes the trimmed column headers, then one line per row, cells separated by ';', in UTF-8.
        /// </summary>
        public static void CSV(DataGridView dgv, string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(";", dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText.Trim())));
            foreach (DataGridViewRow row in dgv.Rows)
                sb.AppendLine(string.Join(";", row.Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString())));
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }
    }
}
