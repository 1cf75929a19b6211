/*
 * Converts loosely typed values to bool?, returning null instead of throwing when a value can't be
 * read as a boolean. Strings accept "1" and "0", anything bool.TryParse takes, and yes/no,
 * sim/não, on/off in any case. The listed numeric types accept only 0 or 1, and types not listed,
 * such as uint, give null.
 */
using System;

namespace SolvoRa.Domain.Utilities
{
    public class SafeConvertToBoolUtilities
    {
        public static bool? SafeConvertToBool(object? obj)
        {
            if (obj == null)
                return null;

            switch (obj)
            {
                case bool b:
                    return b;
                case string s:
                    if (s == "1") return true;
                    if (s == "0") return false;

                    if (bool.TryParse(s, out bool result))
                        return result;

                    var lower = s.ToLowerInvariant();
                    if (lower == "true" || lower == "yes" || lower == "sim" || lower == "on")
                        return true;
                    if (lower == "false" || lower == "no" || lower == "não" || lower == "off")
                        return false;

                    return null;
                // A number other than 0 or 1, such as 2 or 0.5, fails the when guard and drops
                // through to default, giving null.
                case int i when i == 0 || i == 1:
                    return i == 1;
                case long l when l == 0 || l == 1:
                    return l == 1;
                case decimal d when d == 0 || d == 1:
                    return d == 1;
                case double dbl when dbl == 0 || dbl == 1:
                    return dbl == 1;
                case float f when f == 0 || f == 1:
                    return f == 1;
                case byte by when by == 0 || by == 1:
                    return by == 1;
                case short sh when sh == 0 || sh == 1:
                    return sh == 1;
                default:
                    return null;
            }
        }
    }
}
