/*
 * Returns how many days the date's month has; February follows the Gregorian leap rule, so 2024
 * and 2000 give 29 while 1900 gives 28.
 */
namespace SolvoRa.Domain.Utilities
{
    public class DayMonthUtilities
    {
        public static int Calculate(DateTime data)
        {
            int month = data.Month;
            int year = data.Year;

            switch (month)
            {
                case 1 or 3 or 5 or 7 or 8 or 10 or 12:
                    return 31;
                case 4 or 6 or 9 or 11:
                    return 30;
                // Month is always 1 to 12, so only February reaches this branch.
                default:
                    if ((year % 4 == 0 && year % 100 != 0) || year % 400 == 0)
                        return 29;
                    else
                        return 28;
            }
        }
    }
}
