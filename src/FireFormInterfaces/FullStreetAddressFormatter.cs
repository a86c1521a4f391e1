using System.Linq;

namespace FireFormInterfaces;

/// <summary>
/// Joins the two street lines into one: the non-blank parts, trimmed, with one space between.
/// </summary>
public class FullStreetAddressFormatter
{
    public string Street1 { get; set; }
    public string Street2 { get; set; }

    public string Format() =>
        string.Join(" ", new[] { Street1, Street2 }.Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()));
}
