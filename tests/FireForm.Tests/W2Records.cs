/*
 * Builds the W-2 that the print tests start from: the employer and employee identity, address and
 * contact fields, the wage and tax amounts and both kind codes are filled with fixed text, so the
 * record passes every rule and a test changes only the field it checks, such as the last name.
 */
using FireFormData.Forms2025;

namespace FireForm.Tests;

internal static class W2Records
{
    /// <summary>
    /// A W-2 that passes every rule.
    /// </summary>
    public static W_2 Complete() => new W_2
    {
        Employer_ID_number_ = "10-1234567",
        Employers_Name_ = "ACME WIDGETS INC",
        Employers_address_1_ = "100 MAIN ST",
        Employers_city_ = "SPRINGFIELD",
        Employers_state_ = "IL",
        Employers_ZIP_code_ = "62701",
        Payers_phone_ = "217-555-0123",
        Payer_email_ = "payroll@acme.com",
        Employers_contact_name_ = "JANE DOE",
        Employee_social_number_ = "123-45-6789",
        Employees_first_name_ = "JOHN",
        Employees_initial_ = "Q",
        Employees_last_name_ = "PUBLIC",
        Employees_address_1_ = "200 OAK AVE",
        Employees_city_ = "SPRINGFIELD",
        Employees_state_ = "IL",
        Employees_ZIP_code_ = "62702",
        Wages_tips_other_ = 50000m,
        Federal_tax_withheld_ = 5000m,
        Social_security_wages_ = 50000m,
        Social_security_withheld_ = 3100m,
        Medicare_wages_tips_ = 50000m,
        Medicare_tax_withheld_ = 725m,
        Kind_of_Payer_ = "R",
        Kind_of_Employer_ = "N"
    };
}
