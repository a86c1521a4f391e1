using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;

namespace FireFormValidations;

/// <summary>
/// The checks that the form validation rules are written with. Each one answers for a blank value
/// too, so a rule never has to test for null first.
/// </summary>
public static class ValidatorExtensions
{
    private static readonly string[] PayerKinds = { "A", "H", "M", "Q", "X", "F", "R" };
    private static readonly string[] EmployerKinds = { "F", "S", "T", "Y", "N" };

    /// <summary>
    /// The states, DC, the territories and the military codes.
    /// </summary>
    private static readonly string[] StateCodes =
    {
        "AL", "AK", "AZ", "AR", "CA", "CO", "CT", "DE", "DC", "FL", "GA", "HI", "ID", "IL", "IN", "IA", "KS", "KY", "LA", "ME",
        "MD", "MA", "MI", "MN", "MS", "MO", "MT", "NE", "NV", "NH", "NJ", "NM", "NY", "NC", "ND", "OH", "OK", "OR", "PA", "RI",
        "SC", "SD", "TN", "TX", "UT", "VT", "VA", "WA", "WV", "WI", "WY", "AS", "GU", "PR", "VI", "AA", "AE", "AP", "FM", "MP",
        "MH", "PW"
    };

    public static bool IsEmpty(this string value) => string.IsNullOrWhiteSpace(value);

    public static bool IsEmpty(this decimal? value) => !value.HasValue;

    public static bool IsMatch(this string value, string pattern) => value != null && Regex.IsMatch(value, pattern);

    /// <summary>
    /// An amount is matched as its invariant text, such as "1234.5" or "-5".
    /// </summary>
    public static bool IsMatch(this decimal? value, string pattern) =>
        value.HasValue && value.Value.ToString(CultureInfo.InvariantCulture).IsMatch(pattern);

    public static bool IsEqual(this string value, string other) => string.Equals(value, other, StringComparison.Ordinal);

    public static bool IsEqual(this decimal? value, decimal other) => value == other;

    public static bool IsZero(this decimal? value) => !value.HasValue || value.Value == 0;

    public static bool IsTrue(this bool? value) => value == true;

    /// <summary>
    /// True when the value is greater than the sum of the others, a blank one counting as 0. A
    /// blank value is never greater.
    /// </summary>
    public static bool IsGreaterThan<T>(this T? value, params T?[] others) where T : struct, INumber<T> =>
        value.HasValue && value.Value > Sum(others);

    public static bool IsGreaterThanOrEqualTo<T>(this T? value, params T?[] others) where T : struct, INumber<T> =>
        value.HasValue && value.Value >= Sum(others);

    public static bool IsLessThan<T>(this T? value, params T?[] others) where T : struct, INumber<T> =>
        value.HasValue && value.Value < Sum(others);

    /// <summary>
    /// The single-letter kind of payer codes: A, H, M, Q, X, F or R.
    /// </summary>
    public static bool IsSupportedPayerKind(this string value) => PayerKinds.Contains(value);

    /// <summary>
    /// The single-letter kind of employer codes: F, S, T, Y or N.
    /// </summary>
    public static bool IsSupportedEmployerKind(this string value) => EmployerKinds.Contains(value);

    public static bool IsSupportedState(this string value, List<string> states) => states.Contains(value);

    public static bool IsValidState(this string value) => StateCodes.Contains(value);

    private static T Sum<T>(T?[] values) where T : struct, INumber<T> =>
        values.Aggregate(T.Zero, (sum, value) => sum + (value ?? T.Zero));
}
