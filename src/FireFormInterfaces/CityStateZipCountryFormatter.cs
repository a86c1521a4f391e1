namespace FireFormInterfaces;

/// <summary>
/// Builds the "City, ST 12345" line. A blank part is left out with its separator, and a country
/// other than US is appended after a space.
/// </summary>
public class CityStateZipCountryFormatter
{
    public string City { get; set; }
    public string State { get; set; }
    public string Zip { get; set; }
    public string Country { get; set; }

    public string Format()
    {
        string line = Join(", ", City, Join(" ", State, Zip));
        if (!string.IsNullOrWhiteSpace(Country) && Country.Trim() != "US")
        {
            line = Join(" ", line, Country);
        }
        return line;
    }

    private static string Join(string separator, string first, string second)
    {
        if (string.IsNullOrWhiteSpace(first))
            return second?.Trim() ?? "";
        if (string.IsNullOrWhiteSpace(second))
            return first.Trim();
        return first.Trim() + separator + second.Trim();
    }
}
