/*
 * Builds a ZwCAD table in model space from the grid's rows, with a title row, a header row and a
 * block preview in the first column of each data row. The user then places the table with a jig.
 * All of this happens in one transaction, which is committed only after placement succeeds and the
 * table has been put on the reports layer.
 */
using System.Windows.Forms;
using Library;
using ZWBHP;
using ZWBHP_Vertical;
using CalriTor;
using zw = ZwSoft.ZwCAD;

namespace ZWBHP_Symbols.Report
{
    internal class InsertToDrawing
    {
        internal static void AsTable(DataGridView Data, ITextProvider texts)
        {
            zw.ApplicationServices.Document doc =
                zw.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            using (zw.DatabaseServices.Transaction t
                = doc.Database.TransactionManager.StartTransaction())
            {
                zw.DatabaseServices.BlockTable bt
                    = (zw.DatabaseServices.BlockTable)
                        t.GetObject(doc.Database.BlockTableId,
                            zw.DatabaseServices.OpenMode.ForRead);

                zw.DatabaseServices.BlockTableRecord btr
                    = (zw.DatabaseServices.BlockTableRecord)
                        t.GetObject(bt[
                            zw.DatabaseServices.BlockTableRecord.ModelSpace],
                            zw.DatabaseServices.OpenMode.ForWrite);

                zw.DatabaseServices.Table table = new zw.DatabaseServices.Table();

                table.TableStyle = doc.Database.Tablestyle;
                table.Position = new zw.Geometry.Point3d(0, 0, 0);

                // Two extra rows hold the title and the headers, and one extra column holds the
                // preview, so a grid of 3 rows and 4 columns gives a 5×5 table.
                table.SetSize(Data.RowCount + 2, Data.ColumnCount + 1);
                table.SetRowHeight(5);
                table.SetColumnWidth(50);

                table.Cells[0, 0].TextString = texts.get("IDS_Report_Title");

                table.Cells[1, 0].Value = texts.get("IDS_Report_Preview");

                // Header cells are shifted one column to the right, so grid column 0 goes to table
                // column 1.
                for (int j = 1; j < Data.Columns.Count + 1; j++)
                { table.Cells[1, j].Value = Data.Columns[j-1].Name.ToString(); }

                for (int i = 2; i < Data.Rows.Count + 2; i++)
                {
                    // Grid column 1 must hold the name of a block in the drawing's block table,
                    // and that block's definition is shown in table column 0.
                    string blockName = Data.Rows[i - 2].Cells[1].Value.ToString();
                    zw.DatabaseServices.ObjectId blockId = bt[blockName];

                    table.SetBlockTableRecordId(i, 0, blockId, true);

                    for (int j = 1; j < Data.Rows[i - 2].Cells.Count + 1; j++)
                    {
                        table.Cells[i, j].TextString
                            = Data.Rows[i - 2].Cells[j-1].Value.ToString();
                    }
                }

                ZWDrawer.Add(table, t);
                JigMover jgmover = new JigMover(table);
                jgmover.Message = "\n" + texts.get("IDS_Report_InsertTableLocation");

                bool result = jgmover.Evaluate();
                // Returning before Commit leaves the transaction uncommitted, so the table is not
                // kept in the drawing.
                if (!result)
                {
                    t.Dispose();
                    return;
                }

                string lName = texts.get("IDS_Layers_Reports");
                zw.DatabaseServices.ObjectIdCollection coll 
                    = new zw.DatabaseServices.ObjectIdCollection();
                coll.Add(table.Id);
                Tools.PutEntitiesOnLayer(lName, coll);

                t.Commit();
            }
        }
    }
}
