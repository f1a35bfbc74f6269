/*
 * Module components, each with a display name and a code fragment: one-letter hashes for three of
 * them and a two-letter one for LadiesGrids. ZWTrafficLT derives from AppComponent rather than
 * ModuleComponent, so type checks for ModuleComponent, such as the one in CodeExploded.GetApp,
 * reject it.
 */
namespace License
{
    public class ZWTextileBase : ModuleComponent
    {
        public override string ToString()
        {
            return "Base";
        }

        public override string GetHash()
        {
            return "C";
        }
    }

    public class ZWTextilePlot:ModuleComponent
    {
        public override string ToString()
        {
            return "Plot";
        }

        public override string GetHash()
        {
            return "P";
        }
    }
    public class ZWTextileLadiesGrids :ModuleComponent
    {
        public override string ToString()
        {
            return "LadiesGrids";
        }

        public override string GetHash()
        {
            // The module fragment is whatever follows the first four feature characters, so a
            // two-letter hash fits, as in "KL24LG".
            return "LG";
        }
    }

    public class ZWTextileImport : ModuleComponent
    {
        public override string ToString()
        {
            return "Import";
        }

        public override string GetHash()
        {
            return "I";
        }
    }

    public class ZWTrafficLT : AppComponent
    {
        public override string ToString()
        {
            return "LT";
        }

        public override string GetHash()
        {
            return "LT";
        }
    }
}
