/*
 * A base component whose overridable code fragment defaults to "", a holder for raw fragments, and
 * the module marker types.
 */
namespace License
{
    public abstract class AppComponent
    {
        public virtual string GetHash()
        {
            return "";
        }
    }

    /// <summary>
    /// Wraps a fragment verbatim; CodeExploded uses it for the seed, the check value, the module
    /// and unmatched parts.
    /// </summary>
    public class FixedValueAppComponent : AppComponent
    {
        string _val;
        public FixedValueAppComponent()
        {
            _val = "";
        }

        public FixedValueAppComponent(string val)
        {
            _val = val;
        }

        public override string GetHash()
        {
            return _val;
        }

    }

    public class ModuleComponent : AppComponent
    {

    }


    public class FullModule : ModuleComponent
    {
        /// <summary>
        /// The empty name makes ApplicationStateReader leave the module out of the registry path.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }
}
