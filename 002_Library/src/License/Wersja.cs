/*
 * Each AppVer subclass reports its release year in two forms. ToString gives the four-digit year,
 * which is used as a registry path segment when it is the reader's _ver. GetHash gives the last
 * two digits.
 */
namespace License
{
    /// <summary>
    /// AppVer adds nothing to AppComponent. Each year subclass overrides both ToString and GetHash.
    /// </summary>
    public class AppVer : AppComponent
    {
        public AppVer() { }
    }

    public class Ver2018 : AppVer
    {
        public override string ToString() { return "2018"; }
        public override string GetHash() { return "18"; }
    }

    public class Ver2019 : AppVer
    {
        public override string ToString() { return "2019"; }
        public override string GetHash() { return "19"; }
    }

    public class Ver2020 : AppVer
    {
        public override string ToString() { return "2020"; }
        public override string GetHash() { return "20"; }
    }

    public class Ver2021 : AppVer
    {
        public override string ToString() { return "2021"; }
        public override string GetHash() { return "21"; }
    }

    public class Ver2022 : AppVer
    {
        public override string ToString() { return "2022"; }
        public override string GetHash() { return "22"; }
    }
}
