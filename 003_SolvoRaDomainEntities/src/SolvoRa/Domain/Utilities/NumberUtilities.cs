/*
 * Reports whether a trimmed string is an unsigned decimal like "42", "3,14" or ".5", or starts
 * like "1.5E-3"; "-1" and "1e5" fail.
 */
using System;
using System.Text.RegularExpressions;

namespace SolvoRa.Domain.Utilities
{
    public static class NumberUtilities
    {
        public static bool IsNumber(string s)
        {
            Regex regSemLetra = new Regex(@"^(?:\d*[\.,])?\d+$");
            Regex regComLetra = new Regex(@"^(([0-9]+.)?[0-9]+E-[0-9]+)");

            s = Convert.ToString(s).Trim();

            return (regSemLetra.IsMatch(s) || regComLetra.IsMatch(s));
        }
    }
}
