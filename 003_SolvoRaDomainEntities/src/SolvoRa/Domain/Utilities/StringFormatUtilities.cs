/*
 * Strips every non-digit character, so "12.345-6" becomes "123456"; null or empty input comes back
 * unchanged.
 */
using System;
using System.Text.RegularExpressions;

namespace SolvoRa.Domain.Utilities;

public static class StringFormatUtilities
{
    public static string FormatOnlyNumber(string s)
    {
        var onlyNumbers = new Regex(@"[^0-9]");

        if (!string.IsNullOrEmpty(s))
        {
            s = onlyNumbers.Replace(s, "");
        }
        return s;
    }
}
