/*
 * Holds one 2025 W-2 record, which the attributes tag with year 2025, form type "W-2" and a
 * database operations class. Employer and employee text fields are length-limited, and some are
 * upper-cased, on both write and read. Amounts and checkboxes are plain nullable auto-properties,
 * with two parallel state/local slots, a and b. Explicit IFireFormPayer and IFireFormRecipient
 * members forward to the employer and employee properties, so either interface hits the same
 * limits. Private helpers turn those interface member names back into this class's property names,
 * next to per-instance validation collections.
 */
#nullable enable
using System;
using System.Collections.Generic;
using FireFormInterfaces;
using FireFormInterfaces.Forms2025;

namespace FireFormData.Forms2025;

[FormYear(2025)]
[FormType("W-2")]
[DataObject]
[DataOperationClass(typeof(W_2_DatabaseOperations))]
public partial class W_2 : IW_2, IId, IFormValidation, IFireFormPayer, IFireFormRecipient
{
    /// <summary>
    /// Record key; a long defaults to 0 until something assigns it.
    /// </summary>
    public long Id { get; set; }
    
    /// <summary>
    /// In this part of the class, only the matching property setters write these backing fields, so
    /// they normally already hold limited values.
    /// </summary>
    private string? _Employer_ID_number_;
    private string? _Employers_Name_;
    private string? _Employers_address_1_;
    private string? _Employers_address_2_;
    private string? _Employers_city_;
    private string? _Employers_state_;
    /// <summary>
    /// The initializer stores "US" without going through the setter; the getter reapplies Truncate
    /// and ToUpper, so reads still come out in normalized form.
    /// </summary>
    private string? _Employers_country_code_ = "US";
    private string? _Employers_ZIP_code_;
    private string? _Payers_phone_;
    private string? _Payer_email_;
    private string? _Employers_contact_name_;
    private string? _Employee_social_number_;
    private string? _Employees_first_name_;
    private string? _Employees_initial_;
    private string? _Employees_last_name_;
    private string? _Employees_suffix_;
    private string? _Employees_address_1_;
    private string? _Employees_address_2_;
    private string? _Employees_city_;
    private string? _Employees_state_;
    /// <summary>
    /// Same "US" default as the employer country. It is read through Employees_country_, which has
    /// no "_code" suffix, unlike the employer side.
    /// </summary>
    private string? _Employees_country_ = "US";
    private string? _Employees_ZIP_code_;
    private string? _Recipient_phone_;
    private string? _Recipient_email_;
    private string? _Control_number_;
    /// <summary>
    /// These names add one more leading underscore to property names that already start with one,
    /// so __12_code_a_ backs _12_code_a_.
    /// </summary>
    private string? __12_code_a_;
    private string? __12_code_b_;
    private string? __12_code_c_;
    private string? __12_code_d_;
    private string? _Other_a_;
    private string? _Other_b_;
    private string? _Other_c_;
    private string? _StatePayers_state_a1_;
    private string? _Employers_state_ID_no_a_;
    private string? _Locality_name_a_;
    private string? _StatePayers_state_b1_;
    private string? _Employers_state_ID_no_b_;
    private string? _Locality_name_b_;
    private string? _Kind_of_Payer_;
    private string? _Kind_of_Employer_;

    /// <summary>
    /// new List&lt;string&gt;(...) copies the elements of StateFiling, so adding to or removing
    /// from the returned list leaves StateFiling itself unchanged.
    /// </summary>
    public List<string> StateFilingList() => new List<string>(StateFiling);

    /// <summary>
    /// Builds the employee's first name plus initial by putting them in the Street1 and Street2
    /// slots of a street-address formatter, so the result follows that formatter's joining rules.
    /// </summary>
    public string RECIPIRNT_firstnameInitial => new FullStreetAddressFormatter
    {
        Street1 = Employees_first_name_,
        Street2 = Employees_initial_
    }.Format();

    #region Identification Fields

    /// <summary>
    /// Every string property here uses the same pattern: the setter stores value?.Truncate(n), and
    /// the getter applies Truncate(n) again on read. A null input stays null, because ?. skips the
    /// whole call chain.
    /// </summary>
    public string? Employer_ID_number_
    {
        get => _Employer_ID_number_?.Truncate(11);
        set => _Employer_ID_number_ = value?.Truncate(11);
    }

    public string? Employers_Name_
    {
        get => _Employers_Name_?.Truncate(57);
        set => _Employers_Name_ = value?.Truncate(57);
    }

    public string? Employers_address_1_
    {
        get => _Employers_address_1_?.Truncate(40);
        set => _Employers_address_1_ = value?.Truncate(40);
    }

    public string? Employers_address_2_
    {
        get => _Employers_address_2_?.Truncate(40);
        set => _Employers_address_2_ = value?.Truncate(40);
    }

    public string? Employers_city_
    {
        get => _Employers_city_?.Truncate(60);
        set => _Employers_city_ = value?.Truncate(60);
    }

    public string? Employers_state_
    {
        // Truncation runs before upper-casing, and ?. skips both on null. ToUpper with no argument
        // follows the current culture's casing rules.
        get => _Employers_state_?.Truncate(25).ToUpper();
        set => _Employers_state_ = value?.Truncate(25).ToUpper();
    }

    public string? Employers_country_code_
    {
        // The country code allows up to 100 characters, against 25 for the state, and is also
        // upper-cased.
        get => _Employers_country_code_?.Truncate(100).ToUpper();
        set => _Employers_country_code_ = value?.Truncate(100).ToUpper();
    }

    public string? Employers_ZIP_code_
    {
        get => _Employers_ZIP_code_?.Truncate(15);
        set => _Employers_ZIP_code_ = value?.Truncate(15);
    }

    public string? Payers_phone_
    {
        get => _Payers_phone_?.Truncate(25);
        set => _Payers_phone_ = value?.Truncate(25);
    }

    public string? Payer_email_
    {
        // Payer email is limited to 250 characters, while Recipient_email_ uses 50, so the same
        // address can be cut differently on each side.
        get => _Payer_email_?.Truncate(250);
        set => _Payer_email_ = value?.Truncate(250);
    }

    public string? Employers_contact_name_
    {
        get => _Employers_contact_name_?.Truncate(40);
        set => _Employers_contact_name_ = value?.Truncate(40);
    }

    /// <summary>
    /// Uses the same limit of 11 as Employer_ID_number_. It is exposed as
    /// IFireFormRecipient.TinNumber.
    /// </summary>
    public string? Employee_social_number_
    {
        get => _Employee_social_number_?.Truncate(11);
        set => _Employee_social_number_ = value?.Truncate(11);
    }

    public string? Employees_first_name_
    {
        get => _Employees_first_name_?.Truncate(15);
        set => _Employees_first_name_ = value?.Truncate(15);
    }

    /// <summary>
    /// Limited to 15 like the first name, not to one character. IFireFormRecipient.MiddleName reads
    /// and writes this property.
    /// </summary>
    public string? Employees_initial_
    {
        get => _Employees_initial_?.Truncate(15);
        set => _Employees_initial_ = value?.Truncate(15);
    }

    public string? Employees_last_name_
    {
        get => _Employees_last_name_?.Truncate(20);
        set => _Employees_last_name_ = value?.Truncate(20);
    }

    public string? Employees_suffix_
    {
        // Limited to 4 characters; the recipient interface reaches it as Suffix.
        get => _Employees_suffix_?.Truncate(4);
        set => _Employees_suffix_ = value?.Truncate(4);
    }

    public string? Employees_address_1_
    {
        get => _Employees_address_1_?.Truncate(40);
        set => _Employees_address_1_ = value?.Truncate(40);
    }

    public string? Employees_address_2_
    {
        get => _Employees_address_2_?.Truncate(40);
        set => _Employees_address_2_ = value?.Truncate(40);
    }

    public string? Employees_city_
    {
        get => _Employees_city_?.Truncate(60);
        set => _Employees_city_ = value?.Truncate(60);
    }

    public string? Employees_state_
    {
        get => _Employees_state_?.Truncate(25).ToUpper();
        set => _Employees_state_ = value?.Truncate(25).ToUpper();
    }

    public string? Employees_country_
    {
        get => _Employees_country_?.Truncate(100).ToUpper();
        set => _Employees_country_ = value?.Truncate(100).ToUpper();
    }

    public string? Employees_ZIP_code_
    {
        get => _Employees_ZIP_code_?.Truncate(15);
        set => _Employees_ZIP_code_ = value?.Truncate(15);
    }

    public string? Recipient_phone_
    {
        get => _Recipient_phone_?.Truncate(25);
        set => _Recipient_phone_ = value?.Truncate(25);
    }

    public string? Recipient_email_
    {
        // Limited to 50 characters, unlike the payer email's 250.
        get => _Recipient_email_?.Truncate(50);
        set => _Recipient_email_ = value?.Truncate(50);
    }

    public string? Control_number_
    {
        get => _Control_number_?.Truncate(50);
        set => _Control_number_ = value?.Truncate(50);
    }

    #endregion Identification Fields
    #region Wage, Tax, and Other Reporting Fields
    
    /// <summary>
    /// null means no amount is recorded, which is different from 0. These auto-properties do no
    /// rounding, sign check or range check.
    /// </summary>
    public decimal? Wages_tips_other_ { get; set; }
    public decimal? Federal_tax_withheld_ { get; set; }
    public decimal? Social_security_wages_ { get; set; }
    public decimal? Social_security_withheld_ { get; set; }
    public decimal? Medicare_wages_tips_ { get; set; }
    public decimal? Medicare_tax_withheld_ { get; set; }
    public decimal? Social_security_tips_ { get; set; }
    public decimal? Allocated_tips_ { get; set; }
    public decimal? Dependent_care_benefits_ { get; set; }
    public decimal? Nonqualified_457_ { get; set; }

    /// <summary>
    /// Box 12 has four code/amount pairs, a to d. Each code is truncated to 2 and upper-cased,
    /// while its amount is a separate decimal?, and nothing here requires a code and its amount to
    /// be set together.
    /// </summary>
    public string? _12_code_a_
    {
        get => __12_code_a_?.Truncate(2).ToUpper();
        set => __12_code_a_ = value?.Truncate(2).ToUpper();
    }

    public decimal? _12_amt_a_ { get; set; }

    public string? _12_code_b_
    {
        get => __12_code_b_?.Truncate(2).ToUpper();
        set => __12_code_b_ = value?.Truncate(2).ToUpper();
    }

    public decimal? _12_amt_b_ { get; set; }

    public string? _12_code_c_
    {
        get => __12_code_c_?.Truncate(2).ToUpper();
        set => __12_code_c_ = value?.Truncate(2).ToUpper();
    }

    public decimal? _12_amt_c_ { get; set; }

    public string? _12_code_d_
    {
        get => __12_code_d_?.Truncate(2).ToUpper();
        set => __12_code_d_ = value?.Truncate(2).ToUpper();
    }

    public decimal? _12_amt_d_ { get; set; }

    /// <summary>
    /// Three-state flags: null, true or false. null lets "not answered" stay apart from false.
    /// </summary>
    public bool? Statutory_employee_ { get; set; }
    public bool? Retirement_plan_ { get; set; }
    public bool? Thirdparty_sick_pay_ { get; set; }

    /// <summary>
    /// Other_a_ to Other_c_ are 25-character labels, each paired with an independent decimal
    /// amount.
    /// </summary>
    public string? Other_a_
    {
        get => _Other_a_?.Truncate(25);
        set => _Other_a_ = value?.Truncate(25);
    }

    public decimal? Other_amt_a_ { get; set; }

    public string? Other_b_
    {
        get => _Other_b_?.Truncate(25);
        set => _Other_b_ = value?.Truncate(25);
    }

    public decimal? Other_amt_b_ { get; set; }

    public string? Other_c_
    {
        get => _Other_c_?.Truncate(25);
        set => _Other_c_ = value?.Truncate(25);
    }

    public decimal? Other_amt_c_ { get; set; }
    
    #endregion Wage, Tax, and Other Reporting Fields
    
    #region State and Local Reporting Fields

    /// <summary>
    /// Slot a groups a filing flag, a state abbreviation, an employer state ID, state and local
    /// amounts and a locality name. Slot b repeats the same limits.
    /// </summary>
    public bool? State_filing_a_ { get; set; }

    public string? StatePayers_state_a1_
    {
        // Truncated to 2 and upper-cased, so a lowercase abbreviation is stored in capitals.
        get => _StatePayers_state_a1_?.Truncate(2).ToUpper();
        set => _StatePayers_state_a1_ = value?.Truncate(2).ToUpper();
    }

    public string? Employers_state_ID_no_a_
    {
        // Employer state ID is limited to 20 characters in both slots.
        get => _Employers_state_ID_no_a_?.Truncate(20);
        set => _Employers_state_ID_no_a_ = value?.Truncate(20);
    }

    public decimal? State_wages_tips_a_ { get; set; }
    public decimal? State_income_tax_a_ { get; set; }
    public decimal? Local_wages_tips_a_ { get; set; }
    public decimal? Local_income_tax_a_ { get; set; }

    public string? Locality_name_a_
    {
        // Locality names are limited to 15 characters.
        get => _Locality_name_a_?.Truncate(15);
        set => _Locality_name_a_ = value?.Truncate(15);
    }

    public bool? State_filing_b_ { get; set; }

    /// <summary>
    /// Same 2-character, upper-cased rule as StatePayers_state_a1_.
    /// </summary>
    public string? StatePayers_state_b1_
    {
        get => _StatePayers_state_b1_?.Truncate(2).ToUpper();
        set => _StatePayers_state_b1_ = value?.Truncate(2).ToUpper();
    }

    public string? Employers_state_ID_no_b_
    {
        get => _Employers_state_ID_no_b_?.Truncate(20);
        set => _Employers_state_ID_no_b_ = value?.Truncate(20);
    }

    public decimal? State_wages_tips_b_ { get; set; }
    public decimal? State_income_tax_b_ { get; set; }
    public decimal? Local_wages_tips_b_ { get; set; }
    public decimal? Local_income_tax_b_ { get; set; }

    public string? Locality_name_b_
    {
        get => _Locality_name_b_?.Truncate(15);
        set => _Locality_name_b_ = value?.Truncate(15);
    }
    
    #endregion State and Local Reporting Fields
    #region Employer Online (OEW) Fields

    /// <summary>
    /// Limited to 10 characters and upper-cased, so any comparison against this value must use
    /// capitals.
    /// </summary>
    public string? Kind_of_Payer_
    {
        get => _Kind_of_Payer_?.Truncate(10).ToUpper();
        set => _Kind_of_Payer_ = value?.Truncate(10).ToUpper();
    }

    public string? Kind_of_Employer_
    {
        // Limited to 60 characters and upper-cased like Kind_of_Payer_.
        get => _Kind_of_Employer_?.Truncate(60).ToUpper();
        set => _Kind_of_Employer_ = value?.Truncate(60).ToUpper();
    }

    /// <summary>
    /// These flags have no normalization; null is kept apart from false.
    /// </summary>
    public bool? Terminating_Business_ { get; set; }
    public bool? Void_ { get; set; }
    
    #endregion Employer Online (OEW) Fields
    #region Derived Accessors on Multipart Fields

    /// <summary>
    /// Read-only and rebuilt on every access with a new formatter. Its inputs come through the
    /// getters, so the formatter sees limited, upper-cased state and country values.
    /// </summary>
    public string? Employers_City_State_Zip_ =>
        new CityStateZipCountryFormatter
        {
            City = Employers_city_,
            State = Employers_state_,
            Country = Employers_country_code_,
            Zip = Employers_ZIP_code_
        }.Format();

    /// <summary>
    /// Same build for the employee, except that the country comes from Employees_country_.
    /// </summary>
    public string? Employees_City_State_Zip_ =>
        new CityStateZipCountryFormatter
        {
            City= Employees_city_,
            State = Employees_state_,
            Country = Employees_country_,
            Zip = Employees_ZIP_code_
        }.Format();
    
    #endregion Derived Accessors on Multipart Fields
    #region IFireFormPayer Explicit Implementations

    /// <summary>
    /// Callers reach explicit members only through an IFireFormPayer reference. Each forwards to
    /// the public property rather than the backing field, so setting State through the interface
    /// still stores the upper-cased value.
    /// </summary>
    string? IFireFormPayer.TinNumber
    {
        get => Employer_ID_number_;
        set => Employer_ID_number_ = value;
    }

    string? IFireFormPayer.Name
    {
        get => Employers_Name_;
        set => Employers_Name_ = value;
    }

    string? IFireFormPayer.StreetAddress
    {
        get => Employers_address_1_;
        set => Employers_address_1_ = value;
    }

    string? IFireFormPayer.StreetAddress2
    {
        get => Employers_address_2_;
        set => Employers_address_2_ = value;
    }

    string? IFireFormPayer.City
    {
        get => Employers_city_;
        set => Employers_city_ = value;
    }

    string? IFireFormPayer.State
    {
        get => Employers_state_;
        set => Employers_state_ = value;
    }

    string? IFireFormPayer.Country
    {
        get => Employers_country_code_;
        set => Employers_country_code_ = value;
    }

    string? IFireFormPayer.PostalCode
    {
        get => Employers_ZIP_code_;
        set => Employers_ZIP_code_ = value;
    }

    string? IFireFormPayer.PhoneNumber
    {
        // The payer's phone and email come from the Payers_/Payer_ properties, not from any
        // Employers_ property.
        get => Payers_phone_;
        set => Payers_phone_ = value;
    }

    string? IFireFormPayer.Email
    {
        get => Payer_email_;
        set => Payer_email_ = value;
    }
    
    #endregion IFireFormPayer Explicit Implementations
    #region IFireFormRecipient Explicit Implementations

    /// <summary>
    /// The recipient members forward to the employee properties in the same way. TinNumber maps to
    /// the employee social number, and the interface's Country maps to Employees_country_.
    /// </summary>
    string? IFireFormRecipient.TinNumber
    {
        get => Employee_social_number_;
        set => Employee_social_number_ = value;
    }

    string? IFireFormRecipient.FirstName
    {
        get => Employees_first_name_;
        set => Employees_first_name_ = value;
    }

    /// <summary>
    /// MiddleName reads and writes the initial field, which allows up to 15 characters.
    /// </summary>
    string? IFireFormRecipient.MiddleName
    {
        get => Employees_initial_;
        set => Employees_initial_ = value;
    }

    string? IFireFormRecipient.LastName
    {
        get => Employees_last_name_;
        set => Employees_last_name_ = value;
    }

    string? IFireFormRecipient.Suffix
    {
        get => Employees_suffix_;
        set => Employees_suffix_ = value;
    }

    string? IFireFormRecipient.StreetAddress1
    {
        get => Employees_address_1_;
        set => Employees_address_1_ = value;
    }

    string? IFireFormRecipient.StreetAddress2
    {
        get => Employees_address_2_;
        set => Employees_address_2_ = value;
    }

    string? IFireFormRecipient.City
    {
        get => Employees_city_;
        set => Employees_city_ = value;
    }

    string? IFireFormRecipient.State
    {
        get => Employees_state_;
        set => Employees_state_ = value;
    }

    string? IFireFormRecipient.Country
    {
        get => Employees_country_;
        set => Employees_country_ = value;
    }

    string? IFireFormRecipient.PostalCode
    {
        get => Employees_ZIP_code_;
        set => Employees_ZIP_code_ = value;
    }

    string? IFireFormRecipient.PhoneNumber
    {
        // Phone and email come from the Recipient_ properties, with limits of 25 and 50.
        get => Recipient_phone_;
        set => Recipient_phone_ = value;
    }

    string? IFireFormRecipient.Email
    {
        get => Recipient_email_;
        set => Recipient_email_ = value;
    }
    
    #endregion IFireFormRecipient Explicit Implementations
    #region Validation State (common across two interfaces):

    /// <summary>
    /// A fresh, empty list and two empty sets are created for every instance. The HashSet fields
    /// keep only one copy of a field name added more than once.
    /// </summary>
    private List<ValidatorResult> _formErrors = new List<ValidatorResult>();
    private HashSet<string> _payerFields = new HashSet<string>();
    private HashSet<string> _recipientFields = new HashSet<string>();

    /// <summary>
    /// Maps the name of one of the 10 IFireFormPayer members to this class's property name; for
    /// example, "City" gives "Employers_city_". Because both sides use nameof, renaming a property
    /// or interface member changes these strings with it. Any other input gives "", including
    /// "StreetAddress1", which is the recipient's spelling, and the class's own property names.
    /// Despite the string? return type, it never returns null.
    /// </summary>
    private string? PayerToField(string payerFieldName) =>
        payerFieldName switch
        {
            nameof(IFireFormPayer.TinNumber) => nameof(Employer_ID_number_),
            nameof(IFireFormPayer.Name) => nameof(Employers_Name_),
            nameof(IFireFormPayer.StreetAddress) => nameof(Employers_address_1_),
            nameof(IFireFormPayer.StreetAddress2) => nameof(Employers_address_2_),
            nameof(IFireFormPayer.City) => nameof(Employers_city_),
            nameof(IFireFormPayer.State) => nameof(Employers_state_),
            nameof(IFireFormPayer.Country) => nameof(Employers_country_code_),
            nameof(IFireFormPayer.PostalCode) => nameof(Employers_ZIP_code_),
            nameof(IFireFormPayer.PhoneNumber) => nameof(Payers_phone_),
            nameof(IFireFormPayer.Email) => nameof(Payer_email_),
            _ => ""
        };

    /// <summary>
    /// Same mapping for the 13 IFireFormRecipient members; for example, "MiddleName" gives
    /// "Employees_initial_" and "TinNumber" gives "Employee_social_number_". Payer-only names such
    /// as "Name" or "StreetAddress" fall through to "", so each helper must receive names from its
    /// own interface.
    /// </summary>
    private string? RecipientToField(string recipientFieldName) =>
        recipientFieldName switch
        {
            nameof(IFireFormRecipient.TinNumber) => nameof(Employee_social_number_),
            nameof(IFireFormRecipient.FirstName) => nameof(Employees_first_name_),
            nameof(IFireFormRecipient.MiddleName) => nameof(Employees_initial_),
            nameof(IFireFormRecipient.LastName) => nameof(Employees_last_name_),
            nameof(IFireFormRecipient.Suffix) => nameof(Employees_suffix_),
            nameof(IFireFormRecipient.StreetAddress1) => nameof(Employees_address_1_),
            nameof(IFireFormRecipient.StreetAddress2) => nameof(Employees_address_2_),
            nameof(IFireFormRecipient.City) => nameof(Employees_city_),
            nameof(IFireFormRecipient.State) => nameof(Employees_state_),
            nameof(IFireFormRecipient.Country) => nameof(Employees_country_),
            nameof(IFireFormRecipient.PostalCode) => nameof(Employees_ZIP_code_),
            nameof(IFireFormRecipient.PhoneNumber) => nameof(Recipient_phone_),
            nameof(IFireFormRecipient.Email) => nameof(Recipient_email_),
            _ => ""
        };
    
    #endregion Validation State (common across two interfaces).
}
