/*
 * Returns the enum field's [Display] Name, else ToString(); combined flags or undefined numbers
 * find no field and fall back.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace SolvoRa.Domain.Enumerators;

public static class EnumExtensions
{
    public static string GetDisplayName(this System.Enum value)
    {
        var member = value.GetType().GetField(value.ToString());
        var displayAttr = member?.GetCustomAttribute<DisplayAttribute>();
        return displayAttr?.Name ?? value.ToString();
    }
}
