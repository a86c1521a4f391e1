namespace FireFormInterfaces;

/// <summary>
/// The recipient of a form, seen apart from the form's own field names.
/// </summary>
public interface IFireFormRecipient
{
    string TinNumber { get; set; }
    string FirstName { get; set; }
    string MiddleName { get; set; }
    string LastName { get; set; }
    string Suffix { get; set; }
    string StreetAddress1 { get; set; }
    string StreetAddress2 { get; set; }
    string City { get; set; }
    string State { get; set; }
    string Country { get; set; }
    string PostalCode { get; set; }
    string PhoneNumber { get; set; }
    string Email { get; set; }
}
