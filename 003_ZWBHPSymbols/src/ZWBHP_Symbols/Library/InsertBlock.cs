/*
 * Places library symbols into the active drawing as block references. Insert imports a block
 * definition from a DWG file and can first let the user draw a multileader pointer line, whose
 * last point then anchors the symbol. It then moves and rotates the reference with jigs, adds a
 * description block carrying NAME, TYPE and LIT attributes, puts the pieces on layers and joins
 * them as a group. InsertCustom (import, with an optional rename) and InsertExisting (block
 * already in the table) only build a reference and hand it to PlaceWithJigs for the move, rotate
 * and draw steps. Each step runs in its own transaction, and cancelling the first point or a jig
 * returns early.
 */
using System;
using System.IO;
using Library;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices.Core;


namespace ZWBHP_Symbols.Library
{
    class InsertBlock
    {       
        // Inserts a block defined in a DWG file into the current drawing
        internal static void Insert(string dwgPath, string name, string type, string lit, bool drawRefLine, bool drawAttributes, ITextProvider texts)
        {
            ZwSoft.ZwCAD.ApplicationServices.Document doc = Application.DocumentManager.MdiActiveDocument;

            ZwSoft.ZwCAD.DatabaseServices.BlockReference blkRef;
            MLeader RefLine = null;
            // LeaderIndex holds the index that AddLeaderLine returns; it stays 0 when no pointer
            // line is drawn.
            int LeaderIndex = 0;

            if (drawRefLine)
            {
                // Prompt the user for the first point
                PromptPointOptions promptEndPointOptions = new PromptPointOptions("\n" + texts.get("IDS_RefLine_FirstPoint"));

                PromptPointResult dprObj = doc.Editor.GetPoint(promptEndPointOptions);
                // A non-OK result at the first point ends the insertion before anything is
                // imported or drawn.
                if (dprObj.Status != PromptStatus.OK)
                    return;

                Point3d ptStart = dprObj.Value;
                RefLine = new MLeader();
                LeaderIndex = RefLine.AddLeaderLine(ptStart);

                using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = doc.TransactionManager.StartTransaction())
                {
                    // Set the leader's database defaults
                    RefLine.SetDatabaseDefaults();

                    // Set the properties of the mleader
                    RefLine.SetArrowSymbolId(LeaderIndex, doc.Database.Dimblk1);
                    // The dogleg is turned off so the line ends directly at its last picked
                    // vertex.
                    RefLine.EnableDogleg = false;
                    RefLine.ArrowSize = 4.0;

                    // The vertex list is rebuilt around the picked point: the first vertex is
                    // dropped and the start point is written as both first and last vertex, so
                    // later AddLastVertex calls extend the line from there.
                    RefLine.RemoveFirstVertex(LeaderIndex);
                    RefLine.AddFirstVertex(LeaderIndex, ptStart);
                    RefLine.AddLastVertex(LeaderIndex, ptStart);

                    // This is the same settings scale factor that the block reference gets, so the
                    // leader and the symbol match in size.
                    RefLine.Scale = ZWBHP.ZWBHP_Settings.ScaleFactor;

                    // Add the MLeader sign entity to the drawing
                    CalriTor.ZWDrawer.Add(RefLine, tr);

                    tr.Commit();
                }

                // The id outlives the committed transaction; every later step reopens the leader
                // through it, because the object from the finished transaction is not held open.
                ObjectId leaderObjectId = RefLine.Id;

                // Enable continuous drawing for subsequent points
                promptEndPointOptions = new PromptPointOptions("\n" + texts.get("IDS_RefLine_NextPoint"));
                promptEndPointOptions.BasePoint = ptStart;
                promptEndPointOptions.UseBasePoint = true;

                // The loop ends on any non-OK result, such as Enter or Escape. Ending it does not
                // cancel the insertion; the symbol is still placed at the last point drawn.
                while (true)
                {
                    dprObj = doc.Editor.GetPoint(promptEndPointOptions);
                    if (dprObj.Status != PromptStatus.OK)
                        break;

                    // The base point follows each accepted point, so the rubber band starts from
                    // the last vertex. For example, with start (0,0) and a pick at (10,0), the
                    // next prompt drags from (10,0).
                    promptEndPointOptions.BasePoint = dprObj.Value;

                    using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = doc.TransactionManager.StartTransaction())
                    {
                        // Each picked point is committed in its own transaction before the next
                        // prompt, so the segments drawn so far stay in the drawing when picking
                        // ends.
                        RefLine = tr.GetObject(leaderObjectId, OpenMode.ForWrite) as MLeader;
                        RefLine.AddLastVertex(LeaderIndex, dprObj.Value);
                        tr.Commit();
                    }
                }

				using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = doc.TransactionManager.StartTransaction())
				{
					RefLine = tr.GetObject(leaderObjectId, OpenMode.ForWrite) as MLeader;
					RefLine.RemoveFirstVertex(0);
					tr.Commit();
				}
			}

			BlockTable bt;

            // Import the block definition from the DWG file and get its object ID
            ObjectId btrObjectId = ObjectId.Null;
            {
                // The import, the existence check and the new reference share one transaction;
                // returning at the check disposes it uncommitted, which rolls back what the
                // importer added.
                using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    bt = tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead) as BlockTable;

                    CalriTor.BlockImporter importer = new CalriTor.BlockImporter();
                    // The reference below is resolved by name, so after the import the block table
                    // must hold a block called name.
                    importer.Import(dwgPath, doc.Database, tr, ref btrObjectId);

                    if (!bt.Has(name))
                    {
                        doc.Editor.WriteMessage("\nBlock definition '" + name + "' not found.");
                        return;
                    }
                    // The reference starts at the origin and belongs to no database yet; its real
                    // position comes from the jig or from the leader end, and it is drawn only
                    // through ZWDrawer.Add.
                    blkRef = new BlockReference(new Point3d(0.0, 0.0, 0.0), bt[name]);
                    blkRef.ScaleFactors = new Scale3d(ZWBHP.ZWBHP_Settings.ScaleFactor);

                    tr.Commit();
                }
            }
            using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                // Without a pointer line the user drags the symbol into place; with one, no move
                // jig runs and only rotation is asked.
                if (!drawRefLine)
                {
                    CalriTor.JigMover jigMover = new CalriTor.JigMover(blkRef);
                    jigMover.Message = "\n" + texts.get("IDS_Signs_Position");
                    // A false result returns with the transaction uncommitted, so the block is not
                    // drawn; a pointer line drawn earlier was already committed and stays.
                    if (!jigMover.Evaluate())
                        return;
                }
                else
                {
                    // The symbol is anchored on the last point picked for the pointer line, so the
                    // line ends at the symbol. The leader is reopened by id in this transaction.
                    blkRef.Position = ((MLeader)tr.GetObject(RefLine.Id, OpenMode.ForRead)).GetLastVertex(0);
                }
                    

                CalriTor.JigRotator jigRotator = new CalriTor.JigRotator(blkRef);
                jigRotator.Message = "\n" + texts.get("IDS_Signs_Rotation");
                if (!jigRotator.Evaluate())
                    return;


                // The reference is added and committed only after both jigs succeed.
                CalriTor.ZWDrawer.Add(blkRef, tr);

                tr.Commit();
            }

            ObjectIdCollection collection = new ObjectIdCollection();
            collection.Add(blkRef.Id);

            // entities is the same collection object, not a copy. It starts with the sign and
            // gathers the description and leader ids for the group.
            ObjectIdCollection entities = collection;

            if (drawAttributes)
            {
                // Now let's create a block def for signs descriptions - if it's not present yet
                {
                    using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
                    {
                        BlockTable bTbl = tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead) as BlockTable;
                        string name_sign_desc = texts.get("IDS_Layers_Signs_Desc");

                        // The description block definition is created once per drawing under the
                        // name taken from the texts; later insertions reuse it unchanged.
                        if (!bTbl.Has(name_sign_desc))
                        {
                            BlockTableRecord bTblRcd = new BlockTableRecord();
                            bTblRcd.Name = name_sign_desc;

                            // The table is read-only until a record must be added, and is upgraded
                            // to write only in that case.
                            bTbl.UpgradeOpen();
                            bTbl.Add(bTblRcd);
                            tr.AddNewlyCreatedDBObject(bTblRcd, add: true);

                            // Create attributes
                            CreateAttributeDefinition(bTblRcd, "NAME", "name", tr);
                            CreateAttributeDefinition(bTblRcd, "TYPE", "type", tr);
                            CreateAttributeDefinition(bTblRcd, "LIT", "lit", tr);
                        }
                        tr.Commit();
                    }
                }
                // blkRef now carries the final position and rotation from the jigs, and the
                // description copies both. The method returns null when the definition is missing,
                // and then no description is grouped.
                BlockReference blkRefDescript = InsertBlockIntoDrawing(blkRef, texts.get("IDS_Layers_Signs_Desc"), name, type, lit);
                if (blkRefDescript != null)
                {
                    entities.Add(blkRefDescript.Id);
                    string descriptionsLayer = texts.get("IDS_Layers_Signs_Descriptions");
                    ObjectIdCollection descriptCollection = new ObjectIdCollection();
                    descriptCollection.Add(blkRefDescript.Id);
                    // The description goes on its own layer, apart from the sign and the leader.
                    ZWBHP_Vertical.Tools.PutEntitiesOnLayer(descriptionsLayer, descriptCollection);

                }
            }

            ObjectIdCollection signCollection = new ObjectIdCollection();
            signCollection.Add(blkRef.Id);

            // This is again an alias. The signs layer gets the sign and the leader, while the
            // group also holds the description; with both options the group has three ids.
            ObjectIdCollection signEntities = signCollection;

            if (drawRefLine && RefLine != null && !RefLine.Id.IsNull)
            {
                entities.Add(RefLine.Id);
                signEntities.Add(RefLine.Id);
            }
            ZWBHP_Vertical.Tools.PutEntitiesOnLayer(texts.get("IDS_Layers_Signs"), signEntities);
            ZWBHP_Vertical.Tools.JoinAsGroup(entities);
        }

        // Inserts a block previously created outside the drawing
        internal static void InsertCustom(string dwgPath, string name, string newName, double scale, ITextProvider texts)
        {
            ZwSoft.ZwCAD.ApplicationServices.Document doc = Application.DocumentManager.MdiActiveDocument;

            // A missing file returns silently, with no message.
            if (!File.Exists(dwgPath))
                return;

            BlockReference blkRef;
            {
                using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Import the block definition from the DWG file and get its object ID
                    ObjectId btrId = ObjectId.Null;
                    {
                        CalriTor.BlockImporter importer = new CalriTor.BlockImporter();
                        importer.Import(dwgPath, doc.Database, tr, ref btrId);
                    }

                    if (!bt.Has(name))
                    {
                        doc.Editor.WriteMessage("\nBlock definition '" + name + "' not found.");
                        return;
                    }

                    string actualName = name;
                    // The rename is tried only for a non-blank name that differs ignoring case.
                    // For example, "Valve" against "valve" keeps the original name.
                    if (!string.IsNullOrWhiteSpace(newName) && !string.Equals(newName, name, StringComparison.OrdinalIgnoreCase))
                    {
                        if (bt.Has(newName))
                        {
                            // A taken name only shows a message; the insertion continues under the
                            // original name.
                            System.Windows.Forms.MessageBox.Show(texts.get("IDS_Library_NameTaken"));
                        }
                        else
                        {
                            // The rename is committed together with the import in this
                            // transaction.
                            BlockTableRecord btrTarget = (BlockTableRecord)tr.GetObject(bt[name], OpenMode.ForWrite);
                            btrTarget.Name = newName;
                            actualName = newName;
                        }
                    }

                    blkRef = new BlockReference(new Point3d(0.0, 0.0, 0.0), bt[actualName]);
                    // Here the scale comes from the caller, not from the settings factor used by
                    // Insert.
                    blkRef.ScaleFactors = new Scale3d(scale);
                    tr.Commit();
                }
            }

            PlaceWithJigs(doc, blkRef, texts);
        }

        // Inserts a block already present in the drawing's block table
        internal static void InsertExisting(string blockName, double scale, ITextProvider texts)
        {
            ZwSoft.ZwCAD.ApplicationServices.Document doc = Application.DocumentManager.MdiActiveDocument;

            BlockReference blkRef;
            {
                using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
                {
                    BlockTable bt = tr.GetObject(doc.Database.BlockTableId, OpenMode.ForRead) as BlockTable;

                    // Nothing is imported here, so the block must already be in the drawing's
                    // table.
                    if (!bt.Has(blockName))
                    {
                        doc.Editor.WriteMessage("\nBlock definition '" + blockName + "' not found.");
                        return;
                    }

                    blkRef = new BlockReference(new Point3d(0.0, 0.0, 0.0), bt[blockName]);
                    blkRef.ScaleFactors = new Scale3d(scale);
                    tr.Commit();
                }
            }

            PlaceWithJigs(doc, blkRef, texts);
        }

        // Shared placement flow: move → rotate → draw
        private static void PlaceWithJigs(ZwSoft.ZwCAD.ApplicationServices.Document doc, BlockReference block, ITextProvider texts)
        {
            using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                // The mover runs before the rotator, so the rotation jig starts from the chosen
                // position. Either jig failing aborts explicitly, and nothing is drawn.
                CalriTor.JigMover mover = new CalriTor.JigMover(block);
                mover.Message = texts.get("IDS_Signs_Position");
                if (!mover.Evaluate())
                {
                    tr.Abort();
                    return;
                }

                CalriTor.JigRotator rotator = new CalriTor.JigRotator(block);
                rotator.Message = texts.get("IDS_Signs_Rotation");
                if (!rotator.Evaluate())
                {
                    tr.Abort();
                    return;
                }

                CalriTor.ZWDrawer.Add(block, tr);

                tr.Commit();
            }
        }

        // Creates an attribute definition with given tag and text
        static void CreateAttributeDefinition(BlockTableRecord btr, string tag, string text, ZwSoft.ZwCAD.DatabaseServices.Transaction tr)
        {
            AttributeDefinition attDef = new AttributeDefinition();
            attDef.Tag = tag;
            // The height is in unscaled units; InsertBlockIntoDrawing multiplies it by the
            // settings scale factor.
            attDef.Height = 5.0;
            attDef.Justify = AttachmentPoint.TopLeft; 
            attDef.TextString = text;
            attDef.Invisible = false;
            btr.AppendEntity(attDef);
            tr.AddNewlyCreatedDBObject(attDef, true);
        }

        // Inserts a block into the current drawing with the given attributes
        // This method is used to insert description block (name, personal type and LIT)
        // under the block selected by the user
        public static BlockReference InsertBlockIntoDrawing(BlockReference Sign, string blockName, string nameValue, string typeValue, string lit)
        {
            ZwSoft.ZwCAD.ApplicationServices.Document doc = Application.DocumentManager.MdiActiveDocument;
            ZwSoft.ZwCAD.DatabaseServices.Database db = doc.Database;

            using (ZwSoft.ZwCAD.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable bt = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);

                // Check if the block definition exists
                if (!bt.Has(blockName))
                {
                    doc.Editor.WriteMessage("\nBlock definition '" + blockName + "' not found.");
                    return null;
                }

                // Get the block definition
                BlockTableRecord btr = (BlockTableRecord)tr.GetObject(bt[blockName], OpenMode.ForRead);

                // Create a new block reference
                BlockReference blkRef = new BlockReference(Sign.Position, bt[blockName]);

                // The reference is added to the drawing before its attribute references are
                // appended to it within the same transaction.
                CalriTor.ZWDrawer.Add(blkRef, tr);


                // Iterate through attribute definitions in the block definition
                foreach (ObjectId id in btr)
                {
                    DBObject obj = tr.GetObject(id, OpenMode.ForRead);
                    AttributeDefinition attDef = obj as AttributeDefinition;
                    if (attDef != null)
                    {
                        // Create and set attribute reference
                        AttributeReference attRef = new AttributeReference();
                        attRef.Tag = attDef.Tag;
                        // For example, a definition height of 5.0 with a scale factor of 2 gives
                        // text 10 units high.
                        attRef.Height = attDef.Height * ZWBHP.ZWBHP_Settings.ScaleFactor;

                        if (attDef.Tag == "NAME")
                        {
                            attRef.TextString = nameValue;
                            // The offsets are in the sign's block coordinates, so they follow its
                            // position, rotation and scale. With the sign at (100,100), unrotated
                            // and at scale 2, NAME lands at (210,220), and TYPE and LIT fall 20
                            // units lower each.
                            attRef.Position = new Point3d(55.0, 60.0, 0.0).TransformBy(Sign.BlockTransform);
                            attRef.Rotation = Sign.Rotation;
                        }
                        else if (attDef.Tag == "TYPE")
                        {
                            attRef.TextString = typeValue;
                            attRef.Position = new Point3d(55.0, 50.0, 0.0).TransformBy(Sign.BlockTransform);
                            attRef.Rotation = Sign.Rotation;
                        }
                        else if (attDef.Tag == "LIT")
                        {
                            attRef.TextString = lit;
                            attRef.Position = new Point3d(55.0, 40.0, 0.0).TransformBy(Sign.BlockTransform);
                            attRef.Rotation = Sign.Rotation;
                        }


                        // Add attribute reference to the block reference
                        blkRef.AttributeCollection.AppendAttribute(attRef);

                        tr.AddNewlyCreatedDBObject(attRef, true);
                    }
                }

                // The scale is set after the attributes, whose positions were already computed in
                // world coordinates from the sign's transform.
                blkRef.ScaleFactors = new Scale3d(ZWBHP.ZWBHP_Settings.ScaleFactor);
                tr.Commit();
                
                // The reference is returned after commit so the caller can use its Id for layering
                // and grouping.
                return blkRef;
            }

        }
    }
}
