/*
 * Turns a version's display text back into its AppVer object by comparing it with the ToString of
 * each class from Ver2019 through Ver2027.
 */
using System;

namespace License
{
    public class AppVerFactory
    {
        public static AppVer FromString(string ver)
        {
            // Matching is exact and case-sensitive; e.g. "2024" yields Ver2024, any unlisted text
            // throws, and a null argument fails on the Equals call.
            if (ver.Equals(new Ver2019().ToString())) return new Ver2019();
            else if (ver.Equals(new Ver2020().ToString())) return new Ver2020();
            else if (ver.Equals(new Ver2021().ToString())) return new Ver2021();
            else if (ver.Equals(new Ver2022().ToString())) return new Ver2022();
            else if (ver.Equals(new Ver2023().ToString())) return new Ver2023();
            else if (ver.Equals(new Ver2024().ToString())) return new Ver2024();
            else if (ver.Equals(new Ver2025().ToString())) return new Ver2025();
            else if (ver.Equals(new Ver2026().ToString())) return new Ver2026();
            else if (ver.Equals(new Ver2027().ToString())) return new Ver2027();
       
            else throw new Exception("Niepoprawna wersja ");
        }
    }
}
