/*
 * Runs an interactive drag over a polyline entity. Each time the cursor moves, the polyline is cut
 * back to its first two vertices and passed with the cursor point to DrawCrossing.Draw. Evaluate
 * starts the drag, the engine calls Sampler to read a point and then Update to redraw, and options
 * supplies the prompt anchored at the polyline's second vertex.
 */
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.ApplicationServices;

namespace ZWBHP_Vertical.Crossing
{
    public class JigAreaPreview : EntityJig
    {
        protected Point3d m_tempPoint;
        private Point3d basePoint;
        protected static Matrix3d ucs;
        public double Angle { get; set; }

        private ObjectIdCollection OIC = new ObjectIdCollection();
        private Matrix3d OriginalUCS;
        Transaction tr;

        Hatch recHatch;
        public string Message { get; set; } = "";

        public JigAreaPreview(Entity ent, Matrix3d inOriginalUCS, Transaction inTr) : base(ent)
        {
            OriginalUCS = inOriginalUCS;
            tr = inTr;
            // If the entity cannot be read as a polyline, the cast gives null and GetPoint3dAt
            // throws, so the rubber-band base falls back to the origin.
            try
            {
                Polyline el = tr.GetObject(ent.Id, OpenMode.ForRead) as Polyline;
                basePoint = el.GetPoint3dAt(1);
            }
            catch
            {
                basePoint = Point3d.Origin;
            }
            
        }

        public virtual bool Evaluate()
        {
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            bool bSuccess = false;
            //set our ucs variable for use in the jig
            ucs = ed.CurrentUserCoordinateSystem;

            //start jigging and see where user's cursor goes to
            PromptResult pr = ed.Drag(this);

            // A null result is reported as invalid input; otherwise any status other than
            // PromptStatus.OK returns false.
            if (pr == null)
            {
                CalriTor.ZWPrinter.Print(ZwSoft.ZwCAD.Runtime.ErrorStatus.InvalidInput);
                return false;
            }
            bSuccess = ((pr.Status == PromptStatus.OK));
            return bSuccess;
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            //ask for jig options according to our Subject - the polyline
            PromptPointResult pr = prompts.AcquirePoint(options);

            //if user pressed OK then check if point is the same as our last
            //and return the appropriate state
            if (pr.Status == PromptStatus.OK)
            {
                // Returning NoChange for a repeated point means Update is not asked to trim and
                // redraw again for the same position.
                if (m_tempPoint == pr.Value)
                {
                    return SamplerStatus.NoChange;
                }
                else
                {
                    m_tempPoint = pr.Value;
                    return SamplerStatus.OK;
                }
            }
            else return SamplerStatus.Cancel;
        }

        protected override bool Update()
        {
            if (Entity is Polyline)
            {
                Polyline pl = Entity as Polyline;

                // Trims from the end down to two vertices. With five vertices, i runs 5, 4, 3 and
                // removes indices 4, 3, 2; a polyline with two or fewer vertices is left as it is.
                for (int i = pl.NumberOfVertices; i > 2; i--)
                {
                    pl.RemoveVertexAt(i-1);
                }
                // OIC is replaced on every call, so it holds only the result for the latest
                // sampled point.
                OIC = DrawCrossing.Draw(pl, m_tempPoint);
            }

            return true;
        }

        public Entity GetEntity() { return Entity; }

        public virtual JigPromptPointOptions options
        {
            get
            {
                // A new options object is built on each read, so a changed Message shows at the
                // next sample, and the blank-input flags let an empty response end the drag.
                JigPromptPointOptions pr = new JigPromptPointOptions();
                pr.BasePoint = basePoint;
                pr.UseBasePoint = true;
                pr.Message = Message;
                pr.UserInputControls = UserInputControls.GovernedByOrthoMode |
                                    UserInputControls.NullResponseAccepted |
                                    UserInputControls.Accept3dCoordinates |
                                    UserInputControls.AnyBlankTerminatesInput |
                                    UserInputControls.InitialBlankTerminatesInput |
                                    UserInputControls.GovernedByUCSDetect |
                                    UserInputControls.UseBasePointElevation;
                return pr;
            }
        }

    }
}
