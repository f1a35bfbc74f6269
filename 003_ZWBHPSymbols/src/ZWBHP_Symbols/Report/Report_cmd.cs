/*
 * Registers the ZWBHP:Report command. After a successful Init it asks the user to select objects,
 * keeps only block references and shows them in the report dialog. Typing the All keyword at the
 * selection prompt raises an exception that the selection method catches, and it then selects the
 * whole drawing instead. SelectSigns and FilterSelectionSet are internal static, so other code can
 * reuse the same selection and filtering.
 */
using System;
using ZWBHP;
using ZWBHP_Vertical;
using zw = ZwSoft.ZwCAD;

namespace ZWBHP_Symbols.Report
{
    internal class Report_cmd : ZWBHP_cmd
    {
        const string _cmdName = "ZWBHP:Report";

        public override string cmdname()
        {
            return _cmdName;
        }

        public Report_cmd() : base(new ZWBHP.Texts()) { }

        [zw.Runtime.CommandMethod(_cmdName)]
        public void ZWBHP_Report()
        {
            // Each run works on a fresh instance, which builds its own Texts through the
            // constructor.
            Report_cmd instance = new Report_cmd();
            instance.Report();
        }
        
        void Report()
        {
            zw.Runtime.ErrorStatus res = Init();
            // Any status other than OK calls LicErr and ends the command before any prompt.
            if (res != zw.Runtime.ErrorStatus.OK)
            {
                LicErr();
                return;
            }

            zw.EditorInput.SelectionSet set = SelectSigns(texts);

            // Null covers both a cancelled prompt and an empty select-all, and in the second case
            // IDS_NoObjectsSelected has already been written before this message.
            if (set != null)
            {
                zw.DatabaseServices.ObjectIdCollection coll
                    = FilterSelectionSet(set);

                DisplayReport_dlg report = new DisplayReport_dlg(coll, texts);
                report.ShowDialog();
            }
            else
            {
                zw.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor
                .WriteMessage("\n" + texts.get("IDS_NoChoice"));
            }
        }

        static internal zw.EditorInput.SelectionSet SelectSigns(global::Library.ITextProvider texts)
        {

            zw.ApplicationServices.Document doc =
                zw.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            zw.EditorInput.PromptSelectionOptions opts = new zw.EditorInput.PromptSelectionOptions();
            opts.Keywords.Add(texts.get("IDS_All"));

            opts.MessageForAdding = "\n" + texts.get("IDS_Report_Selection")
                + " " + opts.Keywords.GetDisplayString(true);
            // Throwing aborts GetSelection, and the catch below treats that as a request to select
            // everything, whatever keyword text e.Input carries.
            opts.KeywordInput += delegate (object s, zw.EditorInput.SelectionTextInputEventArgs e)
            {
                throw new zw.Runtime.Exception(zw.Runtime.ErrorStatus.OK, e.Input);
            };

            try
            {
                zw.EditorInput.PromptSelectionResult prSelRes =
                doc.Editor.GetSelection(opts);

                if (prSelRes.Status != zw.EditorInput.PromptStatus.OK)
                { return null; }
                else { return prSelRes.Value; }
            }
            catch (zw.Runtime.Exception)
            {
                // Falls back to every object in the drawing, which the caller then filters just
                // like a manual selection.
                return SelectAllObjects(texts);       
            }
        }

        internal static zw.DatabaseServices.ObjectIdCollection FilterSelectionSet(
            zw.EditorInput.SelectionSet obiekty)
        {
            zw.ApplicationServices.Document doc =
                zw.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

            zw.DatabaseServices.ObjectIdCollection coll
                = new zw.DatabaseServices.ObjectIdCollection();

            zw.Runtime.RXClass blClass = zw.Runtime.RXObject.GetClass(
                typeof(zw.DatabaseServices.BlockReference));

            using (zw.DatabaseServices.Transaction t = doc.Database.TransactionManager.StartTransaction())
            {
                foreach (zw.DatabaseServices.ObjectId objekt in obiekty.GetObjectIds())
                {
                    // Checking the class on the ObjectId means entities that are not blocks are
                    // never opened.
                    if (!objekt.ObjectClass.IsDerivedFrom(blClass)) { continue; }

                    zw.DatabaseServices.BlockReference br
                        = (zw.DatabaseServices.BlockReference)t.GetObject(objekt,
                        zw.DatabaseServices.OpenMode.ForRead);

                    // Block references whose name starts with "*T" are left out of the report.
                    if (!br.Name.StartsWith("*T"))
                    {
                        coll.Add(objekt);
                    }
                }

                t.Commit();
            }

            return coll;
        }

        static zw.EditorInput.SelectionSet SelectAllObjects(global::Library.ITextProvider texts)
        {
            zw.ApplicationServices.Document doc =
                zw.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;


            // Value is null when the drawing has nothing to select, and the caller reports that as
            // no choice.
            zw.EditorInput.SelectionSet all = doc.Editor.SelectAll().Value;
            if (all == null)
            {
                doc.Editor.WriteMessage("\n" + texts.get("IDS_NoObjectsSelected"));
            }

            return all;
        }
    }
}
