namespace FireFormInterfaces;

/// <summary>
/// The payer of a form, seen apart from the form's own field names.
/// </summary>
public interface IFireFormPayer
{
    string TinNumber { get; set; }
    string Name { get; set; }
    string StreetAddress { get; set; }
    string StreetAddress2 { get; set; }
    string City { get; set; }
    string State { get; set; }
    string Country { get; set; }
    string PostalCode { get; set; }
    string PhoneNumber { get; set; }
    string Email { get; set; }
}
