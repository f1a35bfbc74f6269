// Stand-in for the ZWCAD API: runtime classes, error statuses, command attribute and colours.
using System;
using System.Collections.Generic;

namespace ZwSoft.ZwCAD.Runtime
{
    public enum ErrorStatus { OK = 0, NotApplicable, InvalidInput, NullObjectId, WasErased, KeyNotFound, DuplicateRecordName, FileNotFound, NoDocument }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus status) : this(status, status.ToString()) { }
        public Exception(ErrorStatus status, string message) : base(message) { ErrorStatus = status; }
        public ErrorStatus ErrorStatus { get; }
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        public string GlobalName { get; }
    }

    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }

    public class RXObject : IDisposable
    {
        public static RXClass GetClass(Type type) => RXClass.Of(type);
        public virtual void Dispose() { }
    }

    /// <summary>The runtime class of a .NET type: one instance per type, derivation follows the .NET types.</summary>
    public class RXClass
    {
        static readonly Dictionary<Type, RXClass> all = new Dictionary<Type, RXClass>();
        readonly Type type;
        RXClass(Type t) { type = t; }
        internal static RXClass Of(Type t)
        {
            lock (all)
                return all.TryGetValue(t, out var c) ? c : all[t] = new RXClass(t);
        }
        public string Name => "ZcDb" + type.Name;
        public bool IsDerivedFrom(RXClass other) => other.type.IsAssignableFrom(type);
    }
}

namespace ZwSoft.ZwCAD.Colors
{
    public enum ColorMethod { ByBlock, ByLayer, ByColor, ByAci }

    public class Color
    {
        Color(ColorMethod method, short index, byte r, byte g, byte b) { ColorMethod = method; ColorIndex = index; Red = r; Green = g; Blue = b; }
        public static Color FromRgb(byte red, byte green, byte blue) => new Color(ColorMethod.ByColor, 0, red, green, blue);
        public static Color FromColorIndex(ColorMethod method, short index) => new Color(method, index, 0, 0, 0);
        public ColorMethod ColorMethod { get; }
        public short ColorIndex { get; }
        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
        public bool IsByLayer => ColorMethod == ColorMethod.ByLayer;
        public System.Drawing.Color ColorValue => System.Drawing.Color.FromArgb(Red, Green, Blue);
        public override string ToString() => ColorMethod == ColorMethod.ByColor ? $"{Red},{Green},{Blue}"
            : ColorMethod == ColorMethod.ByAci ? ColorIndex.ToString() : ColorMethod.ToString().ToUpperInvariant();
    }
}
