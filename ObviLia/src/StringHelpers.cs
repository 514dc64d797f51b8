using System;
using System.Collections.Generic;
using System.Linq;

#nullable enable
namespace ObviLia;

// ReSharper disable once InconsistentNaming
/// <summary>
///     Static string helpers
/// </summary>
public static class StringHelpers
{
    /// <summary>
    ///     Nullguard for empty strings
    /// </summary>
    /// <param name="input">String that is being nullguarded</param>
    /// <returns></returns>
    internal static string NullGuard(this string? input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return "";
        }

        return input;
    }

    internal static string? NullIfEmpty(this string? input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return null;
        }

        return input;
    }

    /// <summary>
    /// The input is materialised to a list, so a lazy sequence is enumerated once and a non-empty
    /// result is returned as that list.
    /// </summary>
    internal static IEnumerable<T>? NullIfEmpty<T>(this IEnumerable<T>? input)
    {
        if (input == null)
        {
            return null;
        }

        var list = input.ToList();
        if (!list.Any())
        {
            return null;
        }
        else
        {
            return list;
        }
    }
    // formatting used by api dependent on code style
    // ReSharper disable once InconsistentNaming
    internal static bool EnumEquals(this string input, string comparison)
    {
        // Case, surrounding spaces, hyphens and underscores are ignored, so "Page-Size" equals
        // "page_size".
        return string.Equals(input.Trim().Replace("-", null).Replace("_", null),
            comparison.Trim().Replace("-", null).Replace("_", null), StringComparison.OrdinalIgnoreCase);
    }
}
