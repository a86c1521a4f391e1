namespace FireFormInterfaces;

public static class StringExtensions
{
    /// <summary>
    /// The first length characters, or the value itself when it is shorter.
    /// </summary>
    public static string Truncate(this string value, int length) =>
        value.Length <= length ? value : value.Substring(0, length);
}
