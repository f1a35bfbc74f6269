// Stand-in for the ZWCAD API: the editor; prompts go to standard output and each answer is the host's next input line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.EditorInput
{
    public enum PromptStatus { None = 5000, Error = -5001, Cancel = -5002, OK = 5100, Keyword = -5005 }
    public enum SamplerStatus { OK, NoChange, Cancel }
    [Flags]
    public enum UserInputControls
    {
        GovernedByOrthoMode = 1, NullResponseAccepted = 2, Accept3dCoordinates = 128, AnyBlankTerminatesInput = 512,
        InitialBlankTerminatesInput = 1024, GovernedByUCSDetect = 4096, UseBasePointElevation = 16384
    }

    public class Keyword
    {
        internal Keyword(string globalName, string localName) { GlobalName = globalName; LocalName = localName; }
        public string GlobalName { get; }
        public string LocalName { get; }
    }

    public class KeywordCollection : List<Keyword>
    {
        public void Add(string globalName) => Add(globalName, globalName);
        public void Add(string globalName, string localName) => Add(new Keyword(globalName, localName));
        public string GetDisplayString(bool showNoDefault) => "[" + string.Join("/", this.Select(k => k.LocalName)) + "]";
        internal Keyword Find(string s) => this.FirstOrDefault(k => string.Equals(k.GlobalName, s, StringComparison.OrdinalIgnoreCase)
            || string.Equals(k.LocalName, s, StringComparison.OrdinalIgnoreCase));
    }

    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        internal string Text => Message + (Keywords.Count > 0 && !Message.Contains("[") ? " " + Keywords.GetDisplayString(true) : "");
    }

    public class PromptPointOptions : PromptOptions
    {
        public PromptPointOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
        public bool UseBasePoint { get; set; }
        public Point3d BasePoint { get; set; }
    }

    public class PromptKeywordOptions : PromptOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
    }

    public class PromptEntityOptions : PromptOptions
    {
        public PromptEntityOptions(string message) : base(message) { }
        public bool AllowNone { get; set; }
    }

    public class SelectionTextInputEventArgs : EventArgs
    {
        internal SelectionTextInputEventArgs(string input) { Input = input; }
        public string Input { get; }
    }

    public class PromptSelectionOptions : PromptOptions
    {
        public PromptSelectionOptions() : base("") { }
        public string MessageForAdding { get => Message; set => Message = value; }
        /// <summary>Raised when a keyword is typed at the selection prompt.</summary>
        public event EventHandler<SelectionTextInputEventArgs> KeywordInput;
        internal void OnKeyword(string keyword) => KeywordInput?.Invoke(this, new SelectionTextInputEventArgs(keyword));
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult) { Status = status; StringResult = stringResult; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
    }

    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, string keyword, Point3d value = default) : base(status, keyword) { Value = value; }
        public Point3d Value { get; }
    }

    public class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, string keyword, double value = 0) : base(status, keyword) { Value = value; }
        public double Value { get; }
    }

    public class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, string keyword, ObjectId id = default) : base(status, keyword) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet
    {
        readonly ObjectId[] ids;
        internal SelectionSet(ObjectId[] objectIds) { ids = objectIds; }
        public int Count => ids.Length;
        public ObjectId[] GetObjectIds() => (ObjectId[])ids.Clone();
    }

    public class PromptSelectionResult : PromptResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) : base(status, null) { Value = value; }
        public SelectionSet Value { get; }
    }

    public class Editor
    {
        readonly Document document;
        internal Editor(Document doc) { document = doc; }
        public Matrix3d CurrentUserCoordinateSystem { get; set; }
        public void WriteMessage(string message, params object[] parameter) => Console.Out.Write(parameter.Length > 0 ? string.Format(message, parameter) : message);

        /// <summary>Shows the prompt and returns the next input line, trimmed; null for ESC or end of input.</summary>
        static string Ask(string prompt)
        {
            Console.Out.Write("\n" + prompt.TrimStart('\n') + " ");
            string line = ZwCADHost.Host.NextLine()?.Trim();
            Console.Out.Write(line ?? "*Cancel*");
            return line == null || line.Equals("ESC", StringComparison.OrdinalIgnoreCase) ? null : line;
        }

        /// <summary>Asks until the answer is a value that parse accepts, a keyword, an empty line or a cancel.</summary>
        internal static T Get<T>(string prompt, KeywordCollection keywords, bool allowNone, Func<string, T> parse, Func<PromptStatus, string, T> make) where T : class
        {
            while (true)
            {
                string line = Ask(prompt);
                if (line == null) return make(PromptStatus.Cancel, null);
                if (line == "") return make(allowNone ? PromptStatus.None : PromptStatus.Cancel, null);
                Keyword k = keywords.Find(line);
                if (k != null) return make(PromptStatus.Keyword, k.GlobalName);
                T r = parse(line);
                if (r != null) return r;
                Console.Out.Write("\nInvalid input.");
            }
        }

        internal static bool TryPoint(string s, out Point3d p)
        {
            var c = s.Split(',').Select(x => double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : double.NaN).ToArray();
            p = c.Length == 2 || c.Length == 3 ? new Point3d(c[0], c[1], c.Length == 3 ? c[2] : 0) : default;
            return (c.Length == 2 || c.Length == 3) && !c.Any(double.IsNaN);
        }

        internal static PromptPointResult GetPoint(string prompt, KeywordCollection keywords, bool allowNone) =>
            Get(prompt, keywords, allowNone, l => TryPoint(l, out Point3d p) ? new PromptPointResult(PromptStatus.OK, null, p) : null,
                (s, k) => new PromptPointResult(s, k));

        public PromptPointResult GetPoint(PromptPointOptions options) => GetPoint(options.Text, options.Keywords, options.AllowNone);
        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));
        public PromptPointResult GetCorner(string message, Point3d basePoint) => GetPoint(message);

        public PromptResult GetKeywords(PromptKeywordOptions options) =>
            Get<PromptResult>(options.Text, options.Keywords, options.AllowNone, l => null,
                (s, k) => new PromptResult(s == PromptStatus.Keyword ? PromptStatus.OK : s, k));

        public PromptEntityResult GetEntity(PromptEntityOptions options) =>
            Get(options.Text, options.Keywords, options.AllowNone,
                l => document.Database.Find(l).Obj is Entity e ? new PromptEntityResult(PromptStatus.OK, null, e.ObjectId) : null,
                (s, k) => new PromptEntityResult(s, k));

        /// <summary>Handles separated by spaces; a keyword raises KeywordInput and asks again.</summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options)
        {
            while (true)
            {
                string line = Ask(options.MessageForAdding == "" ? "Select objects:" : options.MessageForAdding);
                if (string.IsNullOrEmpty(line)) return new PromptSelectionResult(PromptStatus.Cancel, null);
                Keyword k = options.Keywords.Find(line);
                if (k != null) { options.OnKeyword(k.GlobalName); continue; }
                var ids = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(document.Database.Find)
                    .Where(i => i.Obj is Entity).Distinct().ToArray();
                if (ids.Length > 0) return new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids));
                Console.Out.Write("\nNothing selected.");
            }
        }

        /// <summary>Every model-space entity; Error and no set when there is none.</summary>
        public PromptSelectionResult SelectAll()
        {
            ObjectId[] ids = document.Database.ModelSpace.ToArray();
            return ids.Length > 0 ? new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids)) : new PromptSelectionResult(PromptStatus.Error, null);
        }

        /// <summary>Samples the jig once, then updates it unless the sample was cancelled.</summary>
        public PromptResult Drag(EntityJig jig)
        {
            var prompts = new JigPrompts();
            SamplerStatus s = jig.Sample(prompts);
            PromptStatus status = prompts.Result?.Status ?? PromptStatus.Cancel;
            if (status == PromptStatus.OK && s == SamplerStatus.Cancel) status = PromptStatus.Cancel;
            if (status == PromptStatus.OK) jig.DoUpdate();
            return new PromptResult(status, prompts.Result?.StringResult);
        }
    }

    public abstract class JigPromptOptions
    {
        protected JigPromptOptions(string message) { Message = message; }
        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public UserInputControls UserInputControls { get; set; }
        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        internal bool AllowNone => (UserInputControls & UserInputControls.NullResponseAccepted) != 0;
        internal string Text => (Message ?? "") + (Keywords.Count > 0 ? " " + Keywords.GetDisplayString(true) : "");
    }

    public class JigPromptPointOptions : JigPromptOptions
    {
        public JigPromptPointOptions() : base("") { }
        public JigPromptPointOptions(string message) : base(message) { }
    }

    public class JigPromptAngleOptions : JigPromptOptions
    {
        public JigPromptAngleOptions() : base("") { }
        public JigPromptAngleOptions(string message) : base(message) { }
    }

    /// <summary>Answers a jig's sample from the next input line: a point, or an angle in degrees (or a point seen from the base point).</summary>
    public class JigPrompts
    {
        internal PromptResult Result;
        public PromptPointResult AcquirePoint(JigPromptPointOptions options)
        {
            var r = Editor.GetPoint(options.Text, options.Keywords, options.AllowNone);
            Result = r;
            return r;
        }
        public PromptDoubleResult AcquireAngle(JigPromptAngleOptions options)
        {
            double Angle(string l)
            {
                if (Editor.TryPoint(l, out Point3d p)) { Vector3d d = p - options.BasePoint; return Math.Atan2(d.Y, d.X); }
                return double.TryParse(l, NumberStyles.Float, CultureInfo.InvariantCulture, out double deg) ? deg * Math.PI / 180 : double.NaN;
            }
            var r = Editor.Get(options.Text, options.Keywords, options.AllowNone,
                l => double.IsNaN(Angle(l)) ? null : new PromptDoubleResult(PromptStatus.OK, null, Angle(l)), (s, k) => new PromptDoubleResult(s, k));
            Result = r;
            return r;
        }
    }

    public abstract class EntityJig
    {
        protected EntityJig(Entity entity) { Entity = entity; }
        protected Entity Entity { get; }
        protected abstract SamplerStatus Sampler(JigPrompts prompts);
        protected abstract bool Update();
        internal SamplerStatus Sample(JigPrompts prompts) => Sampler(prompts);
        internal bool DoUpdate() => Update();
    }
}
