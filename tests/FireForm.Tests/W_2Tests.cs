/*
 * Checks how W_2 shapes values as they are set and in its derived lines: text is cut to the
 * field's length, codes and states are upper-cased, the employer country defaults to US, and the
 * name and city-state-ZIP lines are built from their parts. It also writes through the
 * IFireFormPayer and IFireFormRecipient views, checking the values land in the W-2's own fields
 * with the same cuts, and that ToFieldData lists 75 fields whose names end in "#", each printing
 * as the LanviLor field types format it.
 */
using System.Linq;
using FireFormData.Forms2025;
using FireFormInterfaces;
using LanviLor;
using Xunit;

namespace FireForm.Tests;

public class W_2Tests
{
    [Fact]
    public void ValuesAreCutAndUppercasedAndTheLinesAreBuilt()
    {
        var w2 = new W_2
        {
            Employees_first_name_ = "Maximilianjohannes",
            Employees_initial_ = " q ",
            Employers_state_ = "il",
            _12_code_a_ = "ddx",
            Employers_city_ = "Springfield",
            Employers_ZIP_code_ = "62701",
            Employees_state_ = "on",
            Employees_ZIP_code_ = "K1A 0B1",
            Employees_country_ = "ca"
        };

        // The 18-letter name is cut to its first 15 characters.
        Assert.Equal("Maximilianjohan", w2.Employees_first_name_);
        Assert.Equal("IL", w2.Employers_state_);
        Assert.Equal("DD", w2._12_code_a_);
        // The employer country is never set above, yet it reads US.
        Assert.Equal("US", w2.Employers_country_code_);
        // The initial " q " is trimmed into the line but not upper-cased.
        Assert.Equal("Maximilianjohan q", w2.RECIPIRNT_firstnameInitial);
        Assert.Equal("Springfield, IL 62701", w2.Employers_City_State_Zip_);
        // The city is blank so it drops out with its comma, ON is kept though not a US state, and
        // CA is appended because it is not US.
        Assert.Equal("ON K1A 0B1 CA", w2.Employees_City_State_Zip_);
        // With every part blank and no country, the line is empty rather than "US".
        Assert.Equal("", new W_2 { Employers_country_code_ = null }.Employers_City_State_Zip_);
    }

    [Fact]
    public void PayerAndRecipientViewsWriteTheW2Fields()
    {
        var w2 = new W_2();
        var payer = (IFireFormPayer)w2;
        var recipient = (IFireFormRecipient)w2;

        payer.State = "ny";
        // The TIN is cut to 11 characters, so "10-12345678901" becomes "10-12345678".
        payer.TinNumber = "10-12345678901";
        recipient.FirstName = "Christopherson-Lee";
        recipient.MiddleName = "R";
        recipient.PostalCode = "10001";

        Assert.Equal("NY", w2.Employers_state_);
        Assert.Equal("10-12345678", w2.Employer_ID_number_);
        // Reading back through the view gives the cut value, 15 characters long.
        Assert.Equal("Christopherson-", recipient.FirstName);
        Assert.Equal("R", w2.Employees_initial_);
        Assert.Equal("10001", w2.Employees_ZIP_code_);
    }

    [Fact]
    public void ToFieldDataListsEveryBoxWithItsPrintedText()
    {
        var w2 = W2Records.Complete();
        w2._12_code_a_ = "dd";
        w2._12_amt_a_ = 1234.5m;
        w2.Retirement_plan_ = true;
        w2.Void_ = false;

        var fields = w2.ToFieldData().ToDictionary(f => f.Name, f => f.ToString());

        // Every box is listed whether set or not; unset ones print as empty text.
        Assert.Equal(75, fields.Count);
        Assert.All(fields.Keys, name => Assert.EndsWith("#", name));
        Assert.Equal("JOHN Q", fields["RECIPIRNT_firstnameInitial#"]);
        Assert.Equal("ACME WIDGETS INC", fields["Employers_Name_#"]);
        Assert.Equal("50000.00", fields["Wages_tips_other_#"]);
        Assert.Equal("DD", fields["12_code_a_#"]);
        // 1234.5m prints with two decimals; Retirement_plan_ true prints X, while false and unset
        // both print nothing.
        Assert.Equal("1234.50", fields["12_amt_a_#"]);
        Assert.Equal("X", fields["Retirement_plan_#"]);
        Assert.Equal("", fields["Void_#"]);
        Assert.Equal("", fields["Allocated_tips_#"]);
        Assert.Equal("SPRINGFIELD, IL 62702", fields["Employees_City_State_Zip_#"]);
        // A box 12 amount stays a decimal field even when unset.
        Assert.IsType<FieldDataDecimal>(w2.ToFieldData().Single(f => f.Name == "Other_amt_c_#"));
    }
}
