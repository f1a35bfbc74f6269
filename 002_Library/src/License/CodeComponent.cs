/*
 * Presents a CodeExploded as an AppComponent and declares a family of marker exception types for
 * code errors.
 */
using System;

namespace License
{
    public class CodeComponent : AppComponent
    {
        CodeExploded _code;

        public CodeComponent()
        {
            _code = new CodeExploded("");
        }

        public CodeComponent(string theCode)
        {
            _code = new CodeExploded(theCode);
        }

    
        /// <summary>
        /// Checks the checksum first, so a code whose last fragment does not match returns
        /// LicUnknown without being decoded.
        /// </summary>
        public LicTypes GetLicType()
        {
            if (!_code.IsValid())
            {
                return new LicUnknown();
            }
            return _code.GetLicType();
        }

        /// <summary>
        /// Decodes directly, with no IsValid check beforehand.
        /// </summary>
        public TimeLicComponent GetTime()
        {
            return _code.GetTime();
        }

        public override string ToString()
        {
            return _code.ToString();
        }
    }

    public class CodeError : Exception
    {

    }

    public class CodeForNoneOfApplicationError : CodeError
    {

    }

    public class CodeChecksummError : CodeError
    {

    }
    public class CodeTypeError : CodeError
    {

    }
}
