using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZwCADHost;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace ZWBHP.Tests
{
    public class ReportTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static T Get<T>(object o, string field)
        {
            Type t = o.GetType();
            while (t.GetField(field, Any) == null) t = t.BaseType;
            return (T)t.GetField(field, Any).GetValue(o);
        }

        /// <summary>Inserts a library sign at the point, unturned, with or without its description.</summary>
        static void Sign(string name, string at, string type = null, string lit = null)
        {
            Host.Input(at, "0");
            typeof(ZWBHP_App).Assembly.GetType("ZWBHP_Symbols.Library.InsertBlock").GetMethod("Insert", Any).Invoke(null, new object[]
            {
                Path.Combine(Plugin.Dir, "Templates", "dwgs", name.Substring(0, 1), name + ".dwg"),
                name, type, lit, false, type != null, ZWBHP_cmd.texts
            });
        }

        /// <summary>Acts once on the first visible form that is not the given one (a dialog opened from it).</summary>
        static void OnOtherForm(Form than, Action<Form> act)
        {
            EventHandler h = null;
            h = (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x != than);
                if (f == null) return;
                Application.Idle -= h;
                act(f);
            };
            Application.Idle += h;
        }

        /// <summary>The report dialog's rows, a cell's values joined by '|'.</summary>
        static List<string> Rows(Form f) => Get<DataGridView>(f, "DGV_Report").Rows.Cast<DataGridViewRow>()
            .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();

        /// <summary>Runs ZWBHP:Report on the selection; returns the report's rows, read before acting on its dialog.</summary>
        static List<string> Report(string selection, Action<Form> act)
        {
            List<string> rows = null;
            Plugin.OnForm<Form>(f =>
            {
                try
                {
                    rows = Rows(f);
                    act(f);
                }
                finally { f.Close(); }
            });
            Plugin.Run("ZWBHP:Report", selection);
            return rows;
        }

        [Fact]
        public void ReportGroupsTheSignsExportsThemAndInsertsTheTable()
        {
            Plugin.Start();
            Sign("E001", "0,0", "A", "X");
            Sign("F001", "100,0");
            Sign("E001", "200,0", "A", "X");
            Sign("E001", "300,0", "B", "X");
            string csv = Path.Combine(Path.GetTempPath(), "zwbhp-report-" + Guid.NewGuid() + ".csv");
            List<string> rows = Report(Plugin.Text("IDS_All"), f =>
            {
                // The save dialog: the file name typed, then its Save button.
                OnOtherForm(f, fd =>
                {
                    object sfd = Get<object>(fd, "owner");
                    Get<ComboBox>(sfd, "fileNameComboBox").Text = csv;
                    Get<Button>(sfd, "openSaveButton").PerformClick();
                });
                Get<Button>(f, "B_Export").PerformClick();
                Host.Input("50,20");
                Get<Button>(f, "B_Insert").PerformClick();
            });
            Assert.Equal(new[] { "2|E001|A|X", "1|F001|-|-", "1|E001|B|X" }, rows);
            string[] header = { Plugin.Text("IDS_Amount"), Plugin.Text("IDS_Library_Labels_SignName"),
                Plugin.Text("IDS_Library_Labels_Type"), Plugin.Text("IDS_Library_Illuminated") };
            Assert.Equal(new[] { string.Join(";", header), "2;E001;A;X", "1;F001;-;-", "1;E001;B;X" }, File.ReadAllLines(csv));
            File.Delete(csv);

            Table t = Assert.Single(Plugin.All<Table>());
            Assert.Equal(new Point3d(50, 20, 0), t.Position);
            Assert.Equal(Plugin.Text("IDS_Layers_Reports"), t.Layer);
            Assert.Equal(5, t.NumRows);
            Assert.Equal(5, t.NumColumns);
            Assert.Equal(Plugin.Text("IDS_Report_Title"), t.Cells[0, 0].TextString);
            Assert.Equal(new[] { Plugin.Text("IDS_Report_Preview") }.Concat(header), Enumerable.Range(0, 5).Select(c => t.Cells[1, c].TextString));
            Assert.Equal(new[] { "1", "F001", "-", "-" }, Enumerable.Range(1, 4).Select(c => t.Cells[3, c].TextString));
            using (Transaction tr = Plugin.Db.TransactionManager.StartTransaction())
                Assert.Equal(new[] { "E001", "F001", "E001" }, Enumerable.Range(2, 3)
                    .Select(r => ((BlockTableRecord)tr.GetObject(t.Cells[r, 0].BlockTableRecordId, OpenMode.ForRead)).Name));
        }

        [Fact]
        public void ReportOfPickedSignsWithoutDescriptionsHasTwoColumnsAndACancelledTableLeavesNothing()
        {
            Plugin.Start();
            Sign("F001", "0,0");
            Sign("F001", "100,0");
            Sign("W001", "200,0");
            int columns = 0;
            List<string> rows = Report(string.Join(" ", Plugin.All<BlockReference>().Take(2).Select(b => b.Handle)), f =>
            {
                columns = Get<DataGridView>(f, "DGV_Report").ColumnCount;
                Host.Input("ESC");
                Get<Button>(f, "B_Insert").PerformClick();
            });
            Assert.Equal(new[] { "2|F001" }, rows);
            Assert.Equal(2, columns);
            Assert.Empty(Plugin.All<Table>());
        }

        [Fact]
        public void ResetEmptiesTheReportAndAddingSignsListsThemAgain()
        {
            Plugin.Start();
            Sign("F001", "0,0");
            Sign("F001", "100,0");
            List<string> reset = null, added = null;
            List<string> rows = Report(Plugin.Text("IDS_All"), f =>
            {
                // Reset and Add each hide their dialog and open a new one.
                OnOtherForm(f, r =>
                {
                    reset = Rows(r);
                    OnOtherForm(r, a => { added = Rows(a); a.Close(); });
                    Host.Input(Plugin.Text("IDS_All"));
                    Get<Button>(r, "B_Add").PerformClick();
                });
                Get<Button>(f, "B_Reset").PerformClick();
            });
            Assert.Equal(new[] { "2|F001" }, rows);
            Assert.Empty(reset);
            Assert.Equal(rows, added);
        }
    }
}
