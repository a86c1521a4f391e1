/*
 * Flattens a W_2 instance into a list of typed name/value records that callers get from
 * ToFieldData. Each property becomes one FieldDataString, FieldDataDecimal or FieldDataBool whose
 * Name is a fixed literal ending in '#', and whose Value is read from the property when the method
 * runs. The partial class also holds a helper that drops a leading underscore placed before a
 * digit, and a static table of two-letter state codes.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using LanviLor;
using FireFormInterfaces;
using FireFormInterfaces.Forms2025;

namespace FireFormData.Forms2025 {
    public partial class W_2 : IW_2 {
        /// <summary>
        /// Returns value without its first character only when that character is '_' and the next
        /// is a digit. For example, "_12_amt_b_" becomes "12_amt_b_", which matches how the literal
        /// names in ToFieldData relate to the _12_ properties. "_a", "_" and "" come back
        /// unchanged. A null value throws when Length is read.
        /// </summary>
        private string StripLeadingUnderscore(string value)
        {
            // The length check comes first, so value[1] is read only when a second character
            // exists.
            if (value.Length >= 2 && value[0] == '_' && char.IsDigit(value[1]))
                return value[1..];
            return value;
        }
        /// <summary>
        /// Holds 29 two-letter codes in alphabetical order. Readonly fixes only the array
        /// reference, so the elements themselves can still be assigned.
        /// </summary>
        private static readonly string[] StateFiling = new[]
        {
            "AR", "CO", "DC", "DE", "GA", "IA", "ID", "IL", "KS", "KY", "LA", "MD", "ME", "MI", "MN", "MO", "MS", "MT", "NC", "ND", "NE", "OK", "PA", "RI", "SC", "UT", "VA", "VT", "WI"
        };

        /// <summary>
        /// Builds a new list on every call by appending 75 entries in a fixed order, one per line,
        /// with no conditions. Callers therefore always get the same names in the same positions,
        /// and only the values differ.
        /// </summary>
        public List<FieldData> ToFieldData() {
            List<FieldData> returnMe = new List<FieldData>();
            // Each entry's FieldData subtype follows the property's type: strings for names,
            // identifiers and codes, decimals for amounts, and bools for the flag fields.
            returnMe.Add(new FieldDataString() { Name = "RECIPIRNT_firstnameInitial#", Value = RECIPIRNT_firstnameInitial});
            returnMe.Add(new FieldDataString() { Name = "Employer_ID_number_#", Value = Employer_ID_number_});
            returnMe.Add(new FieldDataString() { Name = "Employers_Name_#", Value = Employers_Name_});
            returnMe.Add(new FieldDataString() { Name = "Employers_address_1_#", Value = Employers_address_1_});
            returnMe.Add(new FieldDataString() { Name = "Employers_address_2_#", Value = Employers_address_2_});
            returnMe.Add(new FieldDataString() { Name = "Employers_city_#", Value = Employers_city_});
            returnMe.Add(new FieldDataString() { Name = "Employers_state_#", Value = Employers_state_});
            returnMe.Add(new FieldDataString() { Name = "Employers_country_code_#", Value = Employers_country_code_});
            returnMe.Add(new FieldDataString() { Name = "Employers_ZIP_code_#", Value = Employers_ZIP_code_});
            returnMe.Add(new FieldDataString() { Name = "Payers_phone_#", Value = Payers_phone_});
            returnMe.Add(new FieldDataString() { Name = "Payer_email_#", Value = Payer_email_});
            returnMe.Add(new FieldDataString() { Name = "Employers_contact_name_#", Value = Employers_contact_name_});
            // The employee block mirrors the employer block above it: name parts, two address
            // lines, city, state, country and ZIP, then phone and email.
            returnMe.Add(new FieldDataString() { Name = "Employee_social_number_#", Value = Employee_social_number_});
            returnMe.Add(new FieldDataString() { Name = "Employees_first_name_#", Value = Employees_first_name_});
            returnMe.Add(new FieldDataString() { Name = "Employees_initial_#", Value = Employees_initial_});
            returnMe.Add(new FieldDataString() { Name = "Employees_last_name_#", Value = Employees_last_name_});
            returnMe.Add(new FieldDataString() { Name = "Employees_suffix_#", Value = Employees_suffix_});
            returnMe.Add(new FieldDataString() { Name = "Employees_address_1_#", Value = Employees_address_1_});
            returnMe.Add(new FieldDataString() { Name = "Employees_address_2_#", Value = Employees_address_2_});
            returnMe.Add(new FieldDataString() { Name = "Employees_city_#", Value = Employees_city_});
            returnMe.Add(new FieldDataString() { Name = "Employees_state_#", Value = Employees_state_});
            returnMe.Add(new FieldDataString() { Name = "Employees_country_#", Value = Employees_country_});
            returnMe.Add(new FieldDataString() { Name = "Employees_ZIP_code_#", Value = Employees_ZIP_code_});
            returnMe.Add(new FieldDataString() { Name = "Recipient_phone_#", Value = Recipient_phone_});
            returnMe.Add(new FieldDataString() { Name = "Recipient_email_#", Value = Recipient_email_});
            returnMe.Add(new FieldDataString() { Name = "Control_number_#", Value = Control_number_});
            // From here the monetary properties are emitted as FieldDataDecimal, so the consumer
            // receives numbers rather than formatted text.
            returnMe.Add(new FieldDataDecimal() { Name = "Wages_tips_other_#", Value = Wages_tips_other_});
            returnMe.Add(new FieldDataDecimal() { Name = "Federal_tax_withheld_#", Value = Federal_tax_withheld_});
            returnMe.Add(new FieldDataDecimal() { Name = "Social_security_wages_#", Value = Social_security_wages_});
            returnMe.Add(new FieldDataDecimal() { Name = "Social_security_withheld_#", Value = Social_security_withheld_});
            returnMe.Add(new FieldDataDecimal() { Name = "Medicare_wages_tips_#", Value = Medicare_wages_tips_});
            returnMe.Add(new FieldDataDecimal() { Name = "Medicare_tax_withheld_#", Value = Medicare_tax_withheld_});
            returnMe.Add(new FieldDataDecimal() { Name = "Social_security_tips_#", Value = Social_security_tips_});
            returnMe.Add(new FieldDataDecimal() { Name = "Allocated_tips_#", Value = Allocated_tips_});
            returnMe.Add(new FieldDataDecimal() { Name = "Dependent_care_benefits_#", Value = Dependent_care_benefits_});
            returnMe.Add(new FieldDataDecimal() { Name = "Nonqualified_457_#", Value = Nonqualified_457_});
            // The four lettered pairs a to d each emit a string code immediately followed by its
            // decimal amount. A code and its amount are therefore always adjacent in the list.
            returnMe.Add(new FieldDataString() { Name = "12_code_a_#", Value = _12_code_a_});
            returnMe.Add(new FieldDataDecimal() { Name = "12_amt_a_#", Value = _12_amt_a_});
            returnMe.Add(new FieldDataString() { Name = "12_code_b_#", Value = _12_code_b_});
            returnMe.Add(new FieldDataDecimal() { Name = "12_amt_b_#", Value = _12_amt_b_});
            returnMe.Add(new FieldDataString() { Name = "12_code_c_#", Value = _12_code_c_});
            returnMe.Add(new FieldDataDecimal() { Name = "12_amt_c_#", Value = _12_amt_c_});
            returnMe.Add(new FieldDataString() { Name = "12_code_d_#", Value = _12_code_d_});
            returnMe.Add(new FieldDataDecimal() { Name = "12_amt_d_#", Value = _12_amt_d_});
            // These three flags are emitted as FieldDataBool, between the last amount pair above
            // and the Other entries below.
            returnMe.Add(new FieldDataBool() { Name = "Statutory_employee_#", Value = Statutory_employee_});
            returnMe.Add(new FieldDataBool() { Name = "Retirement_plan_#", Value = Retirement_plan_});
            returnMe.Add(new FieldDataBool() { Name = "Thirdparty_sick_pay_#", Value = Thirdparty_sick_pay_});
            // Each Other entry works like the lettered pairs above: a text label followed by its
            // amount, repeated for a, b and c.
            returnMe.Add(new FieldDataString() { Name = "Other_a_#", Value = Other_a_});
            returnMe.Add(new FieldDataDecimal() { Name = "Other_amt_a_#", Value = Other_amt_a_});
            returnMe.Add(new FieldDataString() { Name = "Other_b_#", Value = Other_b_});
            returnMe.Add(new FieldDataDecimal() { Name = "Other_amt_b_#", Value = Other_amt_b_});
            returnMe.Add(new FieldDataString() { Name = "Other_c_#", Value = Other_c_});
            returnMe.Add(new FieldDataDecimal() { Name = "Other_amt_c_#", Value = Other_amt_c_});
            // Group a is eight entries in a row: a filing flag, the state, the employer's state
            // ID, state wages and tax, local wages and tax, and the locality name.
            returnMe.Add(new FieldDataBool() { Name = "State_filing_a_#", Value = State_filing_a_});
            returnMe.Add(new FieldDataString() { Name = "StatePayers_state_a1_#", Value = StatePayers_state_a1_});
            returnMe.Add(new FieldDataString() { Name = "Employers_state_ID_no_a_#", Value = Employers_state_ID_no_a_});
            returnMe.Add(new FieldDataDecimal() { Name = "State_wages_tips_a_#", Value = State_wages_tips_a_});
            returnMe.Add(new FieldDataDecimal() { Name = "State_income_tax_a_#", Value = State_income_tax_a_});
            returnMe.Add(new FieldDataDecimal() { Name = "Local_wages_tips_a_#", Value = Local_wages_tips_a_});
            returnMe.Add(new FieldDataDecimal() { Name = "Local_income_tax_a_#", Value = Local_income_tax_a_});
            returnMe.Add(new FieldDataString() { Name = "Locality_name_a_#", Value = Locality_name_a_});
            // Group b repeats group a's eight-entry layout with the _b_ properties, so the two
            // groups line up position for position.
            returnMe.Add(new FieldDataBool() { Name = "State_filing_b_#", Value = State_filing_b_});
            returnMe.Add(new FieldDataString() { Name = "StatePayers_state_b1_#", Value = StatePayers_state_b1_});
            returnMe.Add(new FieldDataString() { Name = "Employers_state_ID_no_b_#", Value = Employers_state_ID_no_b_});
            returnMe.Add(new FieldDataDecimal() { Name = "State_wages_tips_b_#", Value = State_wages_tips_b_});
            returnMe.Add(new FieldDataDecimal() { Name = "State_income_tax_b_#", Value = State_income_tax_b_});
            returnMe.Add(new FieldDataDecimal() { Name = "Local_wages_tips_b_#", Value = Local_wages_tips_b_});
            returnMe.Add(new FieldDataDecimal() { Name = "Local_income_tax_b_#", Value = Local_income_tax_b_});
            returnMe.Add(new FieldDataString() { Name = "Locality_name_b_#", Value = Locality_name_b_});
            returnMe.Add(new FieldDataString() { Name = "Kind_of_Payer_#", Value = Kind_of_Payer_});
            returnMe.Add(new FieldDataString() { Name = "Kind_of_Employer_#", Value = Kind_of_Employer_});
            returnMe.Add(new FieldDataBool() { Name = "Terminating_Business_#", Value = Terminating_Business_});
            returnMe.Add(new FieldDataBool() { Name = "Void_#", Value = Void_});
            // These combined city/state/ZIP strings are emitted in addition to the separate city,
            // state and ZIP entries above. Both forms of each address appear in the list.
            returnMe.Add(new FieldDataString() { Name = "Employers_City_State_Zip_#", Value = Employers_City_State_Zip_});
            returnMe.Add(new FieldDataString() { Name = "Employees_City_State_Zip_#", Value = Employees_City_State_Zip_});
            // The list is returned without any filtering or deduplication, so entries with empty
            // or default values are still included.
            return returnMe;
        }
    }

    /// <summary>
    /// The data operation class that the DataOperationClass attribute on W_2 names. Nothing calls a
    /// member of it yet.
    /// </summary>
    public class W_2_DatabaseOperations {
    }
}
