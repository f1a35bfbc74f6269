using System;
using System.Collections.Generic;
using Library;

namespace Example
{
    /// <summary>
    /// Reads sample.ini with Config_Reader and shows a few geometry and string helpers of Library.
    /// </summary>
    class Program
    {
        // Config keeps its values protected; a subclass lists them, as Config_Saver does.
        class Entries : Config
        {
            public Entries(Config cfg) : base(cfg) { }
            public IEnumerable<KeyValuePair<string, string>> All { get { return _cfg; } }
        }

        static void Main()
        {
            var reader = new Config_Reader(AppDomain.CurrentDomain.BaseDirectory + "sample.ini");
            reader.FileNotFound = path => Console.WriteLine("missing: " + path);
            Configs configs = reader.Configs ?? new Configs();
            foreach (Config cfg in configs)
            {
                Console.WriteLine("[" + cfg.Name + "]");
                foreach (var kv in new Entries(cfg).All)
                    Console.WriteLine("  " + kv.Key + " = " + kv.Value);
            }
            Config drawing = configs.Get("drawing")[0];
            Console.WriteLine("LineWidth*Scale = " + drawing.AsInt("LineWidth") * drawing.AsDouble("Scale") + ", grouped: " + drawing.AsBool("Grouped"));

            var line = new Line(new Point(0, 0), new Point(4, 0));
            var p = new Point(6, 3);
            Console.WriteLine("to segment " + DORLEMEX_String.Rtos(line.DistanceToSegment(p), ".", 3) + ", to line " + line.DistanceToLine(p));
            var box = new BBox(5, 0, 1, 2);
            box.Union(new BBox(new Point(-1, 4), new Point(0, 3)));
            Console.WriteLine("box " + box + ", " + box.Width + " x " + box.Height + ", holds (0,1): " + box.Contains(new Point(0, 1)));

            string templates = configs.Get("Paths")[0].AsString("Templates");
            Console.WriteLine("between: " + "[Drawing] LineWidth".getBetween("[", "]") + ", first 's' removed: " + templates.RemoveFirst("s"));
            Console.WriteLine("E001.dwg matches " + configs.Get("Paths")[0].AsString("Filter") + ": " + "E001.dwg".WCMatch("E*.dwg") + ", reversed: " + "E001".Reverse());
            Console.WriteLine("\"1,5\".AsDouble() = " + "1,5".AsDouble() + ", MD5 of \"abc\" = " + "abc".GetMD5());
        }
    }
}
