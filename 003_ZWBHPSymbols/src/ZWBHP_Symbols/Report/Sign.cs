/*
 * Holds a block's Name, Type and Lit strings plus an IsBhp flag, which the constructor leaves
 * false.
 */
using System;
using Library;

namespace ZWBHP_Symbols.Report
{
    class Sign
    {
        internal string Name;
        internal string Type;
        internal string Lit;
        internal bool IsBhp;

        internal Sign(string name, string type, string lit)
        {
            this.Name = name; this.Type = type; this.Lit = lit;
        }
    }
}
