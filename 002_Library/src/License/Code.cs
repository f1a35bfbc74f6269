/*
 * Holds a license code with spaces and tabs removed and gives a shape-only check: the code must be
 * non-empty and split into at least four parts on SEPARATOR.
 */
using System;

namespace License
{
    public class Code
    {
        protected string _code;

        public Code()
        {
            _code = "";
        }

        public Code(Code code)
        {
            this._code = code._code;
        }

        public Code(string code)
        {
            this._code = code;
            _code = _code.Replace(" ", "");
            _code = _code.Replace("\t", "");
        }

        public override string ToString()
        {
            return _code;
        }

        /// <summary>
        /// Public and mutable; every split of a code in the license classes reads this value.
        /// </summary>
        public static string SEPARATOR = "-";
        public virtual bool IsValid()
        {
            if (_code.Length == 0)
            {
                return false;
            }
            // e.g. "ABCD-5FFF-KL24-1234" splits into four parts and passes, while "A-B-C" fails.
            string[] sep = _code.Split(SEPARATOR.ToCharArray());
            if (sep.Length < 4)
            {
                return false;
            }

            return true;
        }
    }


}
