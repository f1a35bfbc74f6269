using System.Collections.Generic;
using Library;
using ZwSoft.ZwCAD.DatabaseServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;

namespace ZWBHP_Symbols.Report
{
    static class CreateReport
    {
        /// <summary>
        /// One Sign per block reference that is not a description block. A sign grouped with a
        /// description block, as InsertBlock.Insert makes it, is a BHP sign and takes its type and
        /// illumination from the TYPE and LIT attributes.
        /// </summary>
        internal static List<Sign> Signs(ObjectIdCollection ids, ITextProvider texts)
        {
            List<Sign> signs = new List<Sign>();
            if (ids == null)
                return signs;
            string descName = texts.get("IDS_Layers_Signs_Desc");
            using (Transaction tr = Application.DocumentManager.MdiActiveDocument.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in ids)
                {
                    BlockReference br = tr.GetObject(id, OpenMode.ForRead) as BlockReference;
                    if (br == null || br.Name == descName)
                        continue;
                    Sign sign = new Sign(br.Name, null, null);
                    ObjectIdCollection reactors = br.GetPersistentReactorIds();
                    if (reactors != null)
                        foreach (ObjectId reactorId in reactors)
                        {
                            Group group = tr.GetObject(reactorId, OpenMode.ForRead) as Group;
                            if (group == null)
                                continue;
                            foreach (ObjectId entId in group.GetAllEntityIds())
                            {
                                BlockReference desc = tr.GetObject(entId, OpenMode.ForRead) as BlockReference;
                                if (desc == null || desc.Name != descName)
                                    continue;
                                sign.IsBhp = true;
                                foreach (ObjectId attId in desc.AttributeCollection)
                                {
                                    AttributeReference att = (AttributeReference)tr.GetObject(attId, OpenMode.ForRead);
                                    if (att.Tag == "TYPE")
                                        sign.Type = att.TextString;
                                    else if (att.Tag == "LIT")
                                        sign.Lit = att.TextString;
                                }
                            }
                        }
                    signs.Add(sign);
                }
                tr.Commit();
            }
            return signs;
        }
    }
}
