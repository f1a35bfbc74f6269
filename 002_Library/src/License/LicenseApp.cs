/*
 * Describes a licensed product as an Apka holding an application name, a version and a module, and
 * defines the application names. Each AppName subclass gives a display name through ToString,
 * which ApplicationStateReader puts into registry paths. Each also gives a one-letter GetHash, the
 * second character of a code's feature fragment, which CodeExploded.explodeApplication compares to
 * pick the class.
 */
namespace License
{
    public class Apka
    {
        protected AppName _app;
        protected AppVer _ver;
        /// <summary>
        /// Typed as AppComponent, so any component can be stored here; ApplicationStateReader uses
        /// only its ToString.
        /// </summary>
        protected AppComponent _module;

        /// <summary>
        /// Copies the three references, so the new Apka shares its component objects with the
        /// source.
        /// </summary>
        public Apka(Apka app)
        {
            _app = app._app;
            _ver = app._ver;
            _module = app._module;
        }

        public Apka(AppName app, AppVer ver)
        {
            _app = app;
            _ver = ver;
            // FullModule's ToString is empty, which keeps the module segment out of the registry
            // path.
            _module = new FullModule();
        }

        public Apka(AppName app, AppVer ver, AppComponent module)
        {
            _app = app;
            _ver = ver;
            _module = module;
        }

        public AppName GetApp()
        {
            return _app;
        }

        public AppVer GetVersion()
        {
            return _ver;
        }

        public AppComponent GetModule()
        {
            return _module;
        }

        /// <summary>
        /// Internal, so only code in this assembly, such as CodeExploded.GetApp, can change the
        /// module after construction.
        /// </summary>
        internal void SetModule(AppComponent appComponent)
        {
            _module = appComponent;
        }
    }

    /// <summary>
    /// Marker base type; CodeExploded.GetApp requires an instance of it at position 3 of the
    /// decoded list.
    /// </summary>
    public class AppName : AppComponent
    {

    }

    public class ZWTraffic : AppName
    {
        public override string ToString()
        {
            return "ZWTraffic";
        }

        public override string GetHash()
        {
            return "D";
        }
    }

    public class ZWNesting : AppName
    {
        public override string ToString()
        {
            return "ZWNesting";
        }

        public override string GetHash()
        {
            return "N";
        }
    }

    public class ZWTextile : AppName
    {
        public override string ToString()
        {
            return "ZWTextile";
        }

        public override string GetHash()
        {
            return "L";
        }
    }

    public class ZWToolbox : AppName
    {
        public override string ToString()
        {
            return "ZWToolbox";
        }

        public override string GetHash()
        {
            return "T";
        }
    }

    public class ZWExtender :AppName
    {
        public override string ToString()
        {
            return "ZWExtender";
        }

        /// <summary>
        /// Shares "T" with ZWToolbox; decoding checks only ZWToolbox, so no code yields ZWExtender.
        /// </summary>
        public override string GetHash()
        {
            return "T";
        }
    }

    public class ZWMetric : AppName
    {
        public override string ToString()
        {
            return "ZWMetric";
        }

        public override string GetHash()
        {
            return "P";
        }
    }

    public class ZWBlocks : AppName
    {
        public override string ToString()
        {
            return "ZWBlocks";
        }

        public override string GetHash()
        {
            return "B";
        }
    }

    public class ZWGeo : AppName
    {
        public override string ToString()
        {
            return "ZWGeo";
        }
        public override string GetHash()
        {
            return "E";
        }
    }

    public class ZWDrill : AppName
    {
        public override string ToString()
        {
            return "ZWDrill";
        }

        public override string GetHash()
        {
            // Same letter as LicCommercial; the two do not clash because the type and the
            // application are read from different positions of the feature fragment.
            return "K";
        }
    }

    public class ZWDraft : AppName
    {
        public override string ToString()
        {
            return "ZWDraft";
        }

        public override string GetHash()
        {
            return "W";
        }
    }

    public class ZWGroupManager : AppName
    {
        public override string ToString()
        {
            // Contains a space, which carries into any registry key path built from this name.
            return "Group Manager";
        }

        public override string GetHash()
        {
            return "R";
        }

    }
    public class ZWBlockManager : AppName
    {
        public override string ToString()
        {
            return "Block Manager";
        }

        public override string GetHash()
        {
            return "M";
        }

    }
    public class ZWBoostPack : AppName
    {
        public override string ToString()
        {
            return "ZWBoostPack";
        }

        public override string GetHash()
        {
            return "S";
        }
    }
}
