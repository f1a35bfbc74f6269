/*
 * Decodes a license code into components. The code has four SEPARATOR-split fragments: a seed, a
 * time part, a feature part and a check value. In the feature part, the first character is the
 * license type, the second is the application, the next two are the version, and anything after
 * that is a module. explode builds the component list in that order. GetLicType and GetTime search
 * the list by type, GetApp reads fixed positions, and IsValid recomputes the check value. The
 * extension method lets any plain Code be decoded the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace License
{
    public static class CodeExploder
    {
        /// <summary>
        /// Throws Exception("invalid code") when the application or version characters do not
        /// decode, as CodeExploded.GetApp does.
        /// </summary>
        public static Apka GetApp(this Code code)
        {
            Apka app;
            CodeExploded ce = new CodeExploded(code);
            app = ce.GetApp();
            return app;
        }
    }

    public class CodeExploded : Code
    {
        /// <summary>
        /// Null until the first decode; GetLicType and GetTime decode once and reuse the list,
        /// while GetApp rebuilds it on every call.
        /// </summary>
        List<AppComponent> _elems;
        public CodeExploded(string theCode):base(theCode)
        {
        }

        public CodeExploded(Code theCode) : base(theCode)
        {

        }


        public LicTypes GetLicType()
        {
            if (_elems == null)
            {
                explode();
            }
            // explodeLicType always returns a LicTypes subclass, so the match found here is the
            // third element.
            foreach (AppComponent app in _elems )
            {
                if( app is LicTypes)
                {
                    return (LicTypes)app;
                }
            }
            return new LicUnknown();
        }

        public TimeLicComponent GetTime()
        {
            if (_elems == null)
            {
                explode();
            }
            // The time element is the second one in the list.
            foreach (AppComponent app in _elems)
            {
                if (app is TimeLicComponent)
                {
                    return (TimeLicComponent)app;
                }
            }
            return new UnlimitedLic();
        }

        void explode()
        {
            _elems = new List<AppComponent>();

            // Expects at least four fragments and a feature fragment of at least four characters,
            // and shorter input throws from the indexing. E.g. "ABCD-5FFF-KL24-1234" yields seed
            // "ABCD", UnlimitedLic, LicCommercial, ZWTextile, Ver2024 and check value "1234".
            string[] fragments = _code.Split(SEPARATOR.ToCharArray());
            if (fragments.Length == 0)
            {
                return;
            }

            _elems.Add(new FixedValueAppComponent(fragments[0]));
            _elems.Add(encodeTimeLicense(fragments[1]));
            string features = fragments[2];
          
            _elems.Add(explodeLicType(features[0].ToString()));
            _elems.Add(explodeApplication(features[1].ToString()));
            _elems.Add(explodeVersion(features.Substring(2, 2)));

            // Characters past the first four of the feature fragment form the module; e.g.
            // "KL24LG" gives module "LG".
            if (features.Length > 4)
            {
               _elems.Add(explodeModule(features.Substring(4)));
            }

            _elems.Add(new FixedValueAppComponent(fragments[3]));
        }
        public Apka GetApp()
        {
            explode();
            // Positions 3 and 4 hold the application and the version. An unknown application
            // decodes to a plain FixedValueAppComponent and an unknown version keeps its raw text,
            // so either case fails the type checks below and throws.
            if( _elems.Count < 5)
            {
                throw new Exception("invalid code");
            }
            if(!(_elems[3] is AppName))
            {
                throw new Exception("invalid code");

            }
            AppName app = (AppName)_elems[3];
            if (!(_elems[4] is AppVer))
            {
                throw new Exception("invalid code");
            }
            AppVer ver = (AppVer)_elems[4];

            Apka ap = new Apka(app, ver);

            // The module is taken only if it is a ModuleComponent; otherwise the Apka keeps the
            // FullModule set by its constructor.
            if(_elems.Count() > 5)
            {
                if( _elems[5] is ModuleComponent)
                {
                    ap.SetModule(_elems[5]);
                }
            }

            return ap;
            
        }


        /// <summary>
        /// A leading digit marks an unlimited license. Otherwise the first character is a tag, and
        /// the rest is read through UIMath.HexToDec as a day count. TimeBoxedLic.GetHash writes the
        /// period formatted "X3" after its tag, e.g. 30 days as "01E".
        /// </summary>
        public TimeLicComponent encodeTimeLicense(string hash)
        {
            if (IsDigit(hash[0]))
                return new UnlimitedLic();
            else
            {
                string hexa = hash.Substring(1);
                int decimalValue = (int)Library.UIMath.HexToDec(hexa);
                TimeBoxedLic timeBoxing = new TimeBoxedLic(decimalValue);
                return timeBoxing;
            }
        }

        private bool IsDigit(char v)
        {
            // Accepts character codes strictly between 0x30 and 0x39, that is '1' to '8', the same
            // values as the tags UnlimitedLic.GetHash draws.
            if (v > 0x30 && v < 0x39)
                return true;
            return false;
        }

        /// <summary>
        /// A character that matches no known type yields LicUnknown.
        /// </summary>
        private AppComponent explodeLicType(string hash)
        {
            if (hash.Equals(new LicCommercial().GetHash())) return new LicCommercial();
            else if (hash.Equals(new LicEdu().GetHash())) return new LicEdu();
            else if (hash.Equals(new LicReseller().GetHash())) return new LicReseller();
            else if (hash.Equals(new LicTest().GetHash())) return new LicTest();
            else if( hash.Equals(new LicTime().GetHash())) return new LicTime();
            else return new LicUnknown();
        }

        /// <summary>
        /// ZWExtender also hashes to "T" but is not listed here, so "T" always decodes to
        /// ZWToolbox.
        /// </summary>
        private AppComponent explodeApplication(string hash)
        {
            if (hash.Equals(new ZWTraffic().GetHash())) return new ZWTraffic();
            else if (hash.Equals(new ZWTextile().GetHash())) return new ZWTextile();
            else if (hash.Equals(new ZWNesting().GetHash())) return new ZWNesting();
            else if (hash.Equals(new ZWToolbox().GetHash())) return new ZWToolbox();
            else if (hash.Equals(new ZWMetric().GetHash())) return new ZWMetric();
            else if (hash.Equals(new ZWGeo().GetHash())) return new ZWGeo();
            else if (hash.Equals(new ZWDraft().GetHash())) return new ZWDraft();
            else if (hash.Equals(new ZWDrill().GetHash())) return new ZWDrill();
            else if (hash.Equals(new ZWBlocks().GetHash())) return new ZWBlocks();
            else if (hash.Equals(new ZWBlockManager().GetHash())) return new ZWBlockManager();
            else if (hash.Equals(new ZWGroupManager().GetHash())) return new ZWGroupManager();
            else if (hash.Equals(new ZWBoostPack().GetHash())) return new ZWBoostPack();
            else
                return new FixedValueAppComponent();
        }
        
        /// <summary>
        /// An unmatched pair is kept as a FixedValueAppComponent holding the raw text, not as an
        /// AppVer.
        /// </summary>
        private AppComponent explodeVersion(string hash)
        {
            if (hash.Equals(new Ver2018().GetHash())) return new Ver2018();
            else if (hash.Equals(new Ver2019().GetHash())) return new Ver2019();
            else if (hash.Equals(new Ver2020().GetHash())) return new Ver2020();
            else if (hash.Equals(new Ver2021().GetHash())) return new Ver2021();
            else if (hash.Equals(new Ver2022().GetHash())) return new Ver2022();
            else if (hash.Equals(new Ver2023().GetHash())) return new Ver2023();
            else if (hash.Equals(new Ver2024().GetHash())) return new Ver2024();
            else if (hash.Equals(new Ver2025().GetHash())) return new Ver2025();
            else if (hash.Equals(new Ver2026().GetHash())) return new Ver2026();
            else if (hash.Equals(new Ver2027().GetHash())) return new Ver2027();
            else
                return new FixedValueAppComponent(hash);
        }

        private AppComponent explodeModule(string hash)
        {
            return new FixedValueAppComponent(hash);
        }

        public override bool IsValid()
        {
            if (!base.IsValid())
                return false;
            HashPartCalculator hcalc = new HashPartCalculator(_code);
            string[] frags = _code.Split(SEPARATOR.ToCharArray());
            // For a four-fragment code, the last fragment must equal the value HashPartCalculator
            // derives from the first three; a difference in any digit makes the code invalid.
            if (hcalc.GetHash() != frags.Last())
                return false;
            return true;
        }

        /// <summary>
        /// An empty code raises EmptyCodeError, and any other IsValid failure raises
        /// InvalidCodeError; both derive from ActivationError.
        /// </summary>
        public void Validate()
        {
            if (_code.Length == 0)
                throw new EmptyCodeError();
            if (!IsValid())
                throw new InvalidCodeError();
        }
    }
}
