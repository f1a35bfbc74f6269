using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace CalriTor
{
    /// <summary>
    /// A jig with a prompt message, dragged in the active document.
    /// </summary>
    public abstract class MessageJig : EntityJig
    {
        public string Message { get; set; } = "";

        protected MessageJig(Entity ent) : base(ent) { }

        /// <summary>
        /// True when the drag ended with OK.
        /// </summary>
        public bool Evaluate()
        {
            return Application.DocumentManager.MdiActiveDocument.Editor.Drag(this).Status == PromptStatus.OK;
        }
    }

    /// <summary>
    /// Moves a block reference or a table to the picked point.
    /// </summary>
    public class JigMover : MessageJig
    {
        private Point3d position;

        public JigMover(Entity ent) : base(ent) { }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            PromptPointResult r = prompts.AcquirePoint(new JigPromptPointOptions(Message));
            if (r.Status != PromptStatus.OK)
                return SamplerStatus.Cancel;
            position = r.Value;
            return SamplerStatus.OK;
        }

        protected override bool Update()
        {
            // A table is a block reference.
            ((BlockReference)Entity).Position = position;
            return true;
        }
    }

    /// <summary>
    /// Sets the rotation of a block reference from the angle picked about its position.
    /// </summary>
    public class JigRotator : MessageJig
    {
        private double angle;

        public JigRotator(BlockReference br) : base(br) { }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            JigPromptAngleOptions o = new JigPromptAngleOptions(Message);
            o.BasePoint = ((BlockReference)Entity).Position;
            o.UseBasePoint = true;
            PromptDoubleResult r = prompts.AcquireAngle(o);
            if (r.Status != PromptStatus.OK)
                return SamplerStatus.Cancel;
            angle = r.Value;
            return SamplerStatus.OK;
        }

        protected override bool Update()
        {
            ((BlockReference)Entity).Rotation = angle;
            return true;
        }
    }
}
