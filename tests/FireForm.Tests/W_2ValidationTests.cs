/*
 * Checks the rules that W_2.Validate enforces for a 2025 W-2. Most tests start from the fixture
 * record W2Records.Complete(), which the first test shows produces no results. Each test changes
 * one or a few fields through ValidateComplete and then looks for the expected messages, by field
 * name, in the ValidatorResult list. Where the expected messages are compared with Assert.Equal,
 * their order is part of the expectation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FireFormData.Forms2025;
using FireFormInterfaces;
using Xunit;

namespace FireForm.Tests;

public class W_2ValidationTests
{
    /// <summary>
    /// Exact text expected for each missing required field; the blank-record test selects results
    /// by this message.
    /// </summary>
    private const string Required = "This field is required.";
    /// <summary>
    /// Uses a curly apostrophe, so it does not equal the straight-apostrophe text expected for slot
    /// b.
    /// </summary>
    private const string BadStateId = "Please enter a valid Employer’s state ID number in Box 15.";

    /// <summary>
    /// Each call builds a fresh fixture, so changes made by one case never reach another.
    /// </summary>
    private static List<ValidatorResult> ValidateComplete(Action<W_2> change)
    {
        var w2 = W2Records.Complete();
        change(w2);
        return w2.Validate();
    }

    /// <summary>
    /// Keeps the validator's result order, which lets Assert.Equal check both the content and the
    /// order of one field's messages.
    /// </summary>
    private static string[] Messages(List<ValidatorResult> results, string field) =>
        results.Where(r => r.Field == field).Select(r => r.Message).ToArray();

    [Fact]
    public void ACompleteW2IsValidAndABlankOneReportsItsRequiredFields()
    {
        Assert.Empty(W2Records.Complete().Validate());

        var blank = new W_2();
        var results = blank.Validate();
        // A second Validate call on the same object must return the same count, so results do not
        // build up across calls.
        Assert.Equal(results.Count, blank.Validate().Count);
        Assert.All(results, r => Assert.False(r.IsValid));
        // Assert.Equal compares sequences, so the required-field messages must come in exactly
        // this order.
        Assert.Equal(
            new[]
            {
                "Employer_ID_number_", "Employers_Name_", "Employers_address_1_", "Employers_state_", "Employers_city_",
                "Employers_ZIP_code_", "Employee_social_number_", "Employees_last_name_", "Employees_address_1_",
                "Employees_state_", "Employees_city_", "Employees_ZIP_code_"
            },
            results.Where(r => r.Message == Required).Select(r => r.Field));
        Assert.Contains(results, r => r.Field == "Kind_of_Payer_" && r.Message == "Kind of Payer is required.");
        Assert.Contains(results, r => r.Field == "Payers_phone_" && r.Message == "Please enter a valid Payer's Telephone no.");
    }

    [Fact]
    public void AmountsAreCheckedForTypeAndRange()
    {
        // A negative amount yields only the invalid-amount message, with no range message added.
        Assert.Equal(new[] { "Please enter a valid amount." }, Messages(ValidateComplete(w => w.Allocated_tips_ = -5m), "Allocated_tips_"));
        // Three decimal places give exactly two messages on Box 8; the test does not check their
        // text.
        Assert.Equal(2, Messages(ValidateComplete(w => w.Allocated_tips_ = 12.345m), "Allocated_tips_").Length);
        Assert.Equal(new[] { "You can only enter up to 11 numeric characters in Box 8." },
            Messages(ValidateComplete(w => w.Allocated_tips_ = 1234567890m), "Allocated_tips_"));
        // 123456789.12 is accepted but 1234567890 is rejected, so the limit falls between nine and
        // ten integer digits.
        Assert.Empty(ValidateComplete(w => w.Allocated_tips_ = 123456789.12m));

        Assert.Contains("Amount in Box 2 must be less than or equal to sum of Box 1 and Boxes 14 Other amount A, B, C.",
            Messages(ValidateComplete(w => w.Federal_tax_withheld_ = 50000.01m), "Federal_tax_withheld_"));
        // The same Box 2 value passes once a Box 14 label with a one-dollar amount is added,
        // because that amount counts toward the Box 2 ceiling.
        Assert.Empty(ValidateComplete(w => { w.Federal_tax_withheld_ = 50000.01m; w.Other_a_ = "UNION DUES"; w.Other_amt_a_ = 1m; }));
        // Only Box 7 changes here, so the fixture's own Box 3 amount plus 126100.01 must exceed
        // the 176,100 limit.
        Assert.Contains("The sum of Box 3 and Box 7 must not be greater than $176,100",
            Messages(ValidateComplete(w => { w.Social_security_tips_ = 126100.01m; w.Medicare_wages_tips_ = 200000m; }), "Social_security_tips_"));
    }

    [Fact]
    public void Box12CodesNeedTheirAmountsAndMustBeUnique()
    {
        // A lowercase code with a zero amount is accepted, so codes are matched without regard to
        // case and zero counts as an entered amount.
        Assert.Empty(ValidateComplete(w => { w._12_code_a_ = "dd"; w._12_amt_a_ = 0m; }));
        Assert.Equal(new[] { "Please enter a valid code in Box 12a Code A" },
            Messages(ValidateComplete(w => { w._12_code_a_ = "ZZ"; w._12_amt_a_ = 1m; }), "_12_code_a_"));

        // A code with no amount flags both the code field and the amount field, with the code
        // field first.
        var noAmount = ValidateComplete(w => w._12_code_b_ = "DD");
        Assert.Equal(new[] { "_12_code_b_", "_12_amt_b_" }, noAmount.Select(r => r.Field));
        Assert.StartsWith("An amount must be entered", noAmount[0].Message);

        // The reverse case, an amount with no code, also flags both fields in the same order.
        var noCode = ValidateComplete(w => w._12_amt_c_ = 0m);
        Assert.Equal(new[] { "_12_code_c_", "_12_amt_c_" }, noCode.Select(r => r.Field));
        Assert.StartsWith("A code must be entered", noCode[0].Message);

        var twice = ValidateComplete(w => { w._12_code_a_ = "DD"; w._12_amt_a_ = 1m; w._12_code_d_ = "dd"; w._12_amt_d_ = 2m; });
        // "DD" and "dd" count as a duplicate, and four uniqueness messages are expected.
        Assert.Equal(4, twice.Count(r => r.Message == "The codes in Box 12a, 12b, 12c, and 12d must be unique."));

        Assert.Contains("The maximum amount in Box 12 cannot exceed $12,800 when code FF is selected.",
            Messages(ValidateComplete(w => { w._12_code_a_ = "FF"; w._12_amt_a_ = 12800.01m; }), "_12_amt_a_"));
    }

    [Fact]
    public void KindOfPayerAndEmployerRules()
    {
        // Single() requires exactly one message on the field for an unknown kind.
        Assert.StartsWith("Please enter a valid Kind of Payer.", Messages(ValidateComplete(w => w.Kind_of_Payer_ = "Z"), "Kind_of_Payer_").Single());
        Assert.StartsWith("Please enter a valid Kind of Employer.", Messages(ValidateComplete(w => w.Kind_of_Employer_ = "x"), "Kind_of_Employer_").Single());

        // A lowercase "q" still triggers the Q rules: three messages on Kind_of_Payer_, plus one
        // on each Social Security box that the fixture fills in.
        var medicareGovernment = ValidateComplete(w => w.Kind_of_Payer_ = "q");
        Assert.Equal(3, medicareGovernment.Count(r => r.Field == "Kind_of_Payer_"));
        Assert.All(new[] { "Social_security_wages_", "Social_security_withheld_", "Social_security_tips_" },
            field => Assert.Contains(medicareGovernment, r => r.Field == field && r.Message.StartsWith("When “Q“ is entered")));
        // Clearing all three Social Security boxes satisfies the Q rules.
        Assert.Empty(ValidateComplete(w =>
        {
            w.Kind_of_Payer_ = "Q";
            w.Social_security_wages_ = 0m;
            w.Social_security_withheld_ = 0m;
            w.Social_security_tips_ = 0m;
        }));

        // Household payer amounts just under 2,800 trip both the Box 3/7 minimum and the Box 5
        // minimum.
        var household = ValidateComplete(w =>
        {
            w.Kind_of_Payer_ = "H";
            w.Social_security_wages_ = 2799.99m;
            w.Social_security_withheld_ = 100m;
            w.Medicare_wages_tips_ = 2799.99m;
            w.Medicare_tax_withheld_ = 40m;
        });
        Assert.Contains(household, r => r.Field == "Social_security_wages_" && r.Message.StartsWith("Combined amount in Box 3 and Box 7 is less than"));
        Assert.Contains(household, r => r.Field == "Medicare_wages_tips_" && r.Message.StartsWith("Box 5 is less than the current year minimum"));
    }

    [Fact]
    public void DirectStateFilingChecksTheStateAndItsIdFormat()
    {
        // Turns on direct-to-state filing in slot a for Georgia, using a lowercase code, and fills
        // in wages and tax so that only the ID under test can fail.
        void Georgia(W_2 w, string stateId)
        {
            w.State_filing_a_ = true;
            w.StatePayers_state_a1_ = "ga";
            w.Employers_state_ID_no_a_ = stateId;
            w.State_wages_tips_a_ = 50000m;
            w.State_income_tax_a_ = 2000m;
        }

        Assert.Empty(ValidateComplete(w => Georgia(w, "1234567AB")));
        Assert.Equal(new[] { BadStateId }, Messages(ValidateComplete(w => Georgia(w, "123456789")), "Employers_state_ID_no_a_"));
        // A null state ID gives the blank-ID message rather than the format message.
        Assert.Contains(ValidateComplete(w => Georgia(w, null)), r => r.Field == "Employers_state_ID_no_a_" && r.Message.Contains("cannot be blank for Direct-to-State filing"));

        var newYork = ValidateComplete(w => { Georgia(w, "1234567AB"); w.StatePayers_state_a1_ = "NY"; });
        Assert.Contains(newYork, r => r.Field == "StatePayers_state_a1_" && r.Message.StartsWith("We do not support state filing"));
        // Slot b's state code is checked even though State_filing_b_ is never set.
        Assert.Contains(ValidateComplete(w => w.StatePayers_state_b1_ = "ZZ"), r => r.Field == "StatePayers_state_b1_" && r.Message == "Please enter a valid State Code.");
    }

    [Fact]
    public void SouthCarolinaOrIowaFilingWithABlankEinReportsInsteadOfThrowing()
    {
        // The EIN is blanked while South Carolina and Iowa filings are active, so validation has
        // to finish and report instead of throwing.
        var results = ValidateComplete(w =>
        {
            w.Employer_ID_number_ = null;
            w.State_filing_a_ = true;
            w.StatePayers_state_a1_ = "SC";
            w.Employers_state_ID_no_a_ = "234567891";
            w.State_wages_tips_a_ = 50000m;
            w.State_income_tax_a_ = 2000m;
            w.State_filing_b_ = true;
            w.StatePayers_state_b1_ = "IA";
            w.State_wages_tips_b_ = 50000m;
            w.State_income_tax_b_ = 2000m;
        });

        // The blank EIN produces only the required-field message.
        Assert.Equal(new[] { Required }, Messages(results, "Employer_ID_number_"));
        // The nine-digit ID is accepted for South Carolina in slot a.
        Assert.Empty(Messages(results, "Employers_state_ID_no_a_"));
        // Iowa in slot b has no state ID, and its message uses a straight apostrophe.
        Assert.Contains("Please enter a valid Employer's state ID number in Box 15.", Messages(results, "Employers_state_ID_no_b_"));
    }

    [Fact]
    public void PayerAndRecipientAddressRules()
    {
        // Every payer field breaks a different rule, so each one must report exactly one message
        // of its own.
        var payer = ValidateComplete(w =>
        {
            w.Employers_country_code_ = "ca";
            w.Employers_ZIP_code_ = "1234";
            w.Employers_address_1_ = " 000 ";
            w.Payers_phone_ = "111-111-1111";
        });
        Assert.Equal(new[] { "Only US is accepted for Payer country." }, Messages(payer, "Employers_country_code_"));
        Assert.Equal(new[] { "Please enter a valid ZIP code." }, Messages(payer, "Employers_ZIP_code_"));
        Assert.Equal(new[] { "Please enter a valid Address." }, Messages(payer, "Employers_address_1_"));
        Assert.Equal(new[] { "Please enter a valid phone number." }, Messages(payer, "Payers_phone_"));

        // A UK recipient with a free-form region, postcode and international phone passes, so
        // these formats are checked only for some countries.
        Assert.Empty(ValidateComplete(w =>
        {
            w.Employees_country_ = "UK";
            w.Employees_state_ = "LONDON";
            w.Employees_ZIP_code_ = "SW1A 1AA";
            w.Recipient_phone_ = "+44 20 7946 0958";
        }));
        // For a Canadian recipient, the province code is checked against the Canadian list, and a
        // non-ASCII last name is rejected.
        var recipient = ValidateComplete(w =>
        {
            w.Employees_country_ = "CA";
            w.Employees_state_ = "ZZ";
            w.Employees_ZIP_code_ = "K1A 0B1";
            w.Employees_last_name_ = "Müller";
        });
        Assert.Equal(new[] { "Please enter a valid Canadian Province or Territory code in Employee Box 'State or province'." },
            Messages(recipient, "Employees_state_"));
        Assert.StartsWith("Recipient last name may only contain", Messages(recipient, "Employees_last_name_").Single());
        Assert.Equal(new[] { "Please enter a valid country code." }, Messages(ValidateComplete(w => w.Employees_country_ = "ZQ"), "Employees_country_"));
        // A ZIP code with a space instead of a hyphen is rejected.
        Assert.Equal(new[] { "Please enter a valid ZIP code." }, Messages(ValidateComplete(w => w.Employees_ZIP_code_ = "12345 6789"), "Employees_ZIP_code_"));
        Assert.Equal(new[] { "Recipient's Middle Initial may only contain 1 alpha character." },
            Messages(ValidateComplete(w => w.Employees_initial_ = "QUINCY"), "Employees_initial_"));
    }
}
