/*
 * Works out the licence type, state, expiry and code for one application. It reads the "c" and "t"
 * values from HKLM under a path built from the app, version and module, then decodes them. Until
 * Check runs, the getters return the defaults set in the constructor. If the licence is not active
 * and the module is not FullModule, Check repeats the lookup through a nested reader set to
 * FullModule and copies that reader's results.
 */
using License;
using Library;
using Microsoft.Win32;
using System;
namespace UserPC
{
    public class LicenseReader: Apka
    {
        LicTypes _lictype;
        LicenseStateComponent _licstate;
        TimeLicComponent _licexpiration;
        CodeComponent _code;
        DateTime _instalationDate;

        /// <summary>
        /// These defaults are what the getters return when registry reads or decoding fail.
        /// </summary>
        public LicenseReader(Apka app) : base(app) { _licstate = new UnKnownState(); _code = new CodeComponent(); _lictype = new LicUnknown(); _licexpiration = new UnlimitedLic(); }

        public LicTypes GetLicType() { return _lictype; }
        public LicenseStateComponent GetState() { return _licstate; }
        public TimeLicComponent GetExpirationDate() { return _licexpiration; }
        public CodeComponent GetCode() { return _code; }

        public void Check()
        {
            readTheCode();
            readInstalationDate();
            encodeLic();
            if (_licstate.IsActive())
            {
                return;//нет нужды проверять модуль или другие приложения
            }
            else if ((_module is FullModule))
            {
                return;
            }
            else
            {
                // The nested reader copies this reader and then switches its module to FullModule.
                // Its own Check then stops at the FullModule branch, so the recursion is at most
                // one level deep.
                LicenseReader ModulReader = new LicenseReader(this);
                ModulReader._module = new FullModule();
                ModulReader.Check();
                _lictype = ModulReader._lictype;
                _licstate = ModulReader._licstate;
                _licexpiration = ModulReader._licexpiration;
                _code = ModulReader._code;
            }
        }

        /// <summary>
        /// Failures are only written to the console, and _code keeps its previous value. A missing
        /// key makes Rejestr.Read return "".
        /// </summary>
        private void readTheCode()
        {
            try
            {
                string code = Rejestr.Read(getRegPath(), "c");
                _code = new CodeComponent(code);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        LicenseStateComponent GetLicState()
        {
            return _licstate;
        }

        TimeLicComponent GetTimeLic()
        {
            return _licexpiration;
        }

        string getRegPath()
        {
            // For an app rendering "X", Ver2020 and a module rendering "M", the path becomes
            // SOFTWARE\<fixed segment>\X\2020\M.
            string reg = "SOFTWARE\\BRAMETIX\\" + _app.ToString() + "\\" + _ver.ToString();
            if (_module.ToString().Length > 0) { reg = reg + "\\" + _module.ToString(); }
            return reg;
        }

        void readInstalationDate()
        {
            try
            {
                string instalationDate = Rejestr.Read(getRegPath(), "t");
                encodeInstalationDate(instalationDate);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The reversed text is parsed as hex into a number whose decimal digits are read as
        /// yyyymmdd. For example, 20210315 gives year 2021, month 3 and day 15. An impossible date
        /// throws, and the caller catches it.
        /// </summary>
        void encodeInstalationDate(string instalationDate)
        {
            instalationDate = instalationDate.Reverse();
            long hex = UIMath.HexToDec(instalationDate);
            int year = (int)(hex / 10000);
            int month = (int)((hex % 10000)/100);
            int day = (int)(hex % 100);
            _instalationDate = new DateTime(year, month, day, 0, 0, 0);
        }

        void encodeLic()
        {
            _lictype = _code.GetLicType();
            if (_lictype is LicUnknown)
            {
                return;
            }
            CodeExploded code = new CodeExploded(_code.ToString());//сомнительное решение
            // A reader forced to FullModule ignores a code whose own module is not FullModule, so
            // the state stays unknown.
            if ((_module is FullModule) && !(code.GetApp().GetModule() is FullModule))
            {
                return;
            }
            _licexpiration = _code.GetTime();
            if (_licexpiration is TimeBoxedLic)
            {
                TimeBoxedLic lic = (TimeBoxedLic)_licexpiration;
                lic.SetInstalationDate(_instalationDate);
                TimeSpan licensePeriod = lic.getLicensePeriod();
                // Expired when now is past the expiry. Otherwise, if the expiry is within 15 days
                // (for example, 10 days away), the state is Expiring.
                if (DateTime.UtcNow > lic.ExpirationDate()) { _licstate = new ExpiredState(); return; }
                if (DateTime.UtcNow > lic.ExpirationDate() - new TimeSpan(15, 0, 0, 0)) { _licstate = new ExpiringState(); return; }
            }
            // Reached for licences that are not time-boxed, or time-boxed licences more than 15
            // days from expiry.
            _licstate = new ActiveState();
        }
        /// <summary>
        /// Every call re-runs Check, which rereads the registry and recomputes all of the reader's
        /// fields.
        /// </summary>
        public DateTime GetInstalationDate()
        {
            Check();
            return _instalationDate;
        }
    }
}
