/*
 * Version classes for 2023 to 2027. ToString gives the four-digit year used by AppVerFactory and
 * in registry paths. GetHash gives the two digits at positions 2 and 3 of a code's feature
 * fragment.
 */
namespace License
{
    public class Ver2023 : AppVer
    {
        public override string ToString()
        {
            return "2023";
        }
        /// <summary>
        /// e.g. the feature fragment "KL23" decodes to this class through
        /// CodeExploded.explodeVersion.
        /// </summary>
        public override string GetHash()
        {
            return "23";
        }
    }
    public class Ver2024 : AppVer
    {
        public override string ToString()
        {
            return "2024";
        }
        public override string GetHash()
        {
            return "24";
        }
    }

    public class Ver2025 : AppVer
    {
        public override string ToString()
        {
            return "2025";
        }
        public override string GetHash()
        {
            return "25";
        }
    }

    public class Ver2026 : AppVer
    {
        public override string ToString()
        {
            return "2026";
        }

        public override string GetHash()
        {
            return "26";
        }
    }

    /// <summary>
    /// A later version is recognized only once it has entries in both AppVerFactory.FromString and
    /// CodeExploded.explodeVersion.
    /// </summary>
    public class Ver2027 : AppVer
    {
        public override string ToString()
        {
            return "2027";
        }
        public override string GetHash()
        {
            return "27";
        }
    }
}
