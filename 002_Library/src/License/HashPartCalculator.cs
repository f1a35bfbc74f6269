using Library;
using System;
using System.Collections;

namespace License
{
    /// <summary>
    /// Works out the four-digit checksum fragment of a code.
    /// </summary>
    public class HashPartCalculator : AppComponent
    {
        public Logger _log;
        private string seed;
        private string lic_hash;
        private string time_hash;

        /**
        * @brief HashCalculator
        * kalkulator hasha dla hardlocka może być inicjalizowany na dwa sposoby
        * niekiedy mamy juz wyciągnięte z hardlocka pewne dane (np. timestamp) a chcemy
        * teraz policzyć hash. W takim przypadku przekażemy do konstruktora listę już
        * gotowych ciągów wyciągniętych z keydevicea. 
        * Jeżeli chcemy hash dla danego kodu to wystarczy przekazać sam kod.
        * @param code
        */
        public HashPartCalculator(ArrayList subcalculators)
        {
            seed = ((AppComponent)subcalculators[0]).GetHash();
            time_hash = ((AppComponent)subcalculators[2]).GetHash();
            for (int i = 4; i < subcalculators.Count; ++i)
            {
                lic_hash += ((AppComponent)subcalculators[i]).GetHash();
            }
        }
        
        /// <summary>
        /// Only a code with exactly four fragments fills the fields. Any other count leaves them
        /// null.
        /// </summary>
        public HashPartCalculator(string code)
        {
            string[] components = code.Split(Code.SEPARATOR.ToCharArray());
            if (components.Length == 4)
            {
                seed = components[0];
                time_hash = components[1];
                lic_hash = components[2];
            }
        }

        public override string GetHash()
        {
            // The seed and time fragments are joined and read as one hex number, so more than 16
            // hex digits, or non-hex characters, throw.
            var seedToCalc = Convert.ToInt64(seed + time_hash, 16);

            if (lic_hash.Length < 3)
            {
                return "";
            }


            // The first two characters are taken as their character codes. The next two must be
            // decimal digits, which is why version hashes are two digits.
            int i = lic_hash[0];
            int j = lic_hash[1];
            var k = Convert.ToInt32(lic_hash.Substring(2, 2));
            double divisor =  k + (j * 100) + (i * 10000);
            double divided = seedToCalc / divisor;
            double rest = divided - Math.Floor(divided);
            // The fractional part of the quotient, scaled to four digits: 0.0042... gives 42.
            double sumary = Math.Floor(rest * 10000);

            // Zero-padded to four digits, so 42 becomes "0042". The result never contains a '.',
            // so the substring below starts at 0.
            string hashVal = String.Format("{0:0000}", sumary);

            hashVal = hashVal.Replace(",", ".");
            string intExprewion = hashVal.Substring(hashVal.IndexOf(".") + 1, 4);

            return intExprewion;
        }
    }
}
