using System;
using System.Collections.Generic;
using FireFormData.Forms2025;
using FireFormInterfaces;
using FireFormInterfaces.Forms2025;
using FireFormValidations;

namespace FireFormData.Forms2025
{
    public partial class W_2 : IW_2
    {
        private void PayerValidation(IFireFormPayer payer)
        {
            // IRS Pub 1220 - Section 4, field 4.2.4.1
            // Employer's Federal EIN - required.
            ValidateTrue(payer.TinNumber.IsEmpty(), "This field is required.", PayerToField("TinNumber"));

            // IRS Pub 1220 - Section 4, field 4.2.4.2
            // Business Name - required and may only consist of hyphens (-), apostrophes ('), period (.),
            // comma(,), ampersand (&), characters 0-9, and A-Z.
            ValidateTrue(payer.Name.IsEmpty(), "This field is required.", PayerToField("Name"));
            // The non-empty guard keeps a blank name from getting both the required message and
            // the format message. Only ASCII letters are allowed, so an accented letter fails.
            ValidateTrue(!payer.Name.IsEmpty() && !payer.Name.IsMatch(@"^[a-zA-Z0-9,.&'\- ]*$|^$"), "Payer name may only contain A-Z, 0-9, hyphens, apostrophes, period, comma, and ampersand.", PayerToField("Name"));

            // IRS Pub 1220 - Section 4, field 4.2.4.3
            // Employer's Address - required.
            ValidateTrue(payer.StreetAddress.IsEmpty(), "This field is required.", PayerToField("StreetAddress"));
            // This rejects an address made only of zeros once outer spaces are trimmed: " 000 "
            // fails, while "0 Main St" passes.
            ValidateTrue(!payer.StreetAddress.IsEmpty() && payer.StreetAddress.Trim().IsMatch(@"^[0]+$"), "Please enter a valid Address.", PayerToField("StreetAddress"));
            
            // IRS Pub 1220 - Section 4, field 4.2.4.4
            // Employer's Country Code - required and must be "US".
            ValidateTrue(payer.Country.IsEmpty(), "This field is required.", PayerToField("Country"));
            // The pattern is anchored, so any value other than exactly US fails.
            ValidateTrue(!payer.Country.IsEmpty() && !payer.Country.IsMatch(@"^(US)$"), "Only US is accepted for Payer country.", PayerToField("Country"));

            // IRS Pub 1220 - Section 4, field 4.2.4.5
            // Employer's State Code - required.
            ValidateTrue(payer.State.IsEmpty(), "This field is required.", PayerToField("State"));
            // The accepted codes include the states, DC, territories and military codes. The
            // pattern is anchored, so only the whole two-letter code matches.
            ValidateTrue(!payer.State.IsEmpty() && !payer.State.IsMatch(@"^(AL|AK|AZ|AR|CA|CO|CT|DE|DC|FL|GA|HI|ID|IL|IN|IA|KS|KY|LA|ME|MD|MA|MI|MN|MS|MO|MT|NE|NV|NH|NJ|NM|NY|NC|ND|OH|OK|OR|PA|RI|SC|SD|TN|TX|UT|VT|VA|WA|WV|WI|WY|AS|GU|PR|VI|AA|AE|AP|FM|MP|MH|PW)$"), "Please enter a valid state code.", PayerToField("State"));
            
            // IRS Pub 1220 - Section 4, field 4.2.4.6
            // Employer's City - required.
            ValidateTrue(payer.City.IsEmpty(), "This field is required.", PayerToField("City"));
            ValidateTrue(!payer.City.IsEmpty() && !payer.City.Trim().IsMatch(@"^[a-zA-Z0-9,.&'\- ]*$|^$"), "Please enter a valid City.", PayerToField("City"));

            // IRS Pub 1220 - Section 4, field 4.2.4.7
            // Employer's ZIP Code - required and can only be 5 or 9 digits, or 5 digits, a hyphen and 4 digits.
            // IMPORTANT: This rule is awkward and is splitting a single if-statement into two parts because 1042-S's validation
            // rules are different than those of other payer.
            ValidateTrue(payer.PostalCode.IsEmpty(), "This field is required.", PayerToField("PostalCode"));
            // The required check above still runs for every form. Only the format check is skipped
            // for 1042-S.
            if (this is not I_1042_S)
            {
                // "12345", "123456789" and "12345-6789" pass. "12345 6789" and "1234" fail.
                ValidateTrue(!payer.PostalCode.IsEmpty() && !payer.PostalCode.IsMatch(@"^(\d{5})$|^(\d{9})$|^(\d{5})-(\d{4})$"), "Please enter a valid ZIP code.", PayerToField("PostalCode"));
            }

            // IRS Pub 1220 - Section 4, field 4.2.4.8
            // Employer's Phone Number - optional field
            ValidateTrue(!payer.PhoneNumber.IsEmpty() && (payer.Country.IsEmpty() || payer.Country.IsEqual("US") || payer.Country.IsEqual("CA")) && !payer.PhoneNumber.IsMatch(@"^(?!\(?111\)?-? *(111)-? *-?(1111))(?!\(?222\)?-? *(222)-? *-?(2222))(?!\(?333\)?-? *(333)-? *-?(3333))(?!\(?444\)?-? *(444)-? *-?(4444))(?!\(?555\)?-? *(555)-? *-?(5555))(?!\(?666\)?-? *(666)-? *-?(6666))(?!\(?777\)?-? *(777)-? *-?(7777))(?!\(?888\)?-? *(888)-? *-?(8888))(?!\(?999\)?-? *(999)-? *-?(9999))(?!\(?987\)?-? *(654)-? *-?(3210))(?!\(?123\)?-? *(456)-? *-?(7890))(?!\(?000\)?)\(?\d{3}\)?-? *(?!000)\d{3}-? *-?\d{4}$"), "Please enter a valid phone number.", PayerToField("PhoneNumber"));

            // IRS Pub 1220 - Section 4, field 4.2.4.9
            // Employer's Contact Email - optional field
            ValidateTrue(!payer.Email.IsEmpty() && !payer.Email.IsMatch(@"^.+@[a-zA-Z0-9-]+\.[a-zA-Z0-9-.]+$"), "Please enter a valid email.", PayerToField("Email"));

            // ER-01238 - for the forms listed below, Payer Phone Number field is required
            if (this is I_1099_MISC || this is I_1099_NEC || this is IW_2 || this is I_1099_B || this is I_1099_DIV || this is I_1099_INT || this is I_1099_R || this is I_1099_G)
            {
                // The blocks below differ only in their message. On each listed form an empty
                // phone is an error, and the optional format check above never fires on an empty
                // value, so only this message appears.
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Payer's Telephone no.", PayerToField("PhoneNumber"));
            }
            if (this is I_1098_T || this is I_1099_S || this is I_1099_K)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Filers's Telephone no.", PayerToField("PhoneNumber"));
            }
            if (this is I_1095_B || this is I_5498_QA)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Issuer's Telephone no.", PayerToField("PhoneNumber"));
            }
            if (this is I_5498 || this is I_5498_SA || this is I_941)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Trustee's Telephone no.", PayerToField("PhoneNumber"));
            }
            if (this is I_1098)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Lender's Telephone no.", PayerToField("PhoneNumber"));
            }
            if (this is I_1099_C)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Creditors's Telephone no.", PayerToField("PhoneNumber"));
            }
            if (this is IW_2C)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Employer's Contact number", PayerToField("PhoneNumber"));
            }
            if (this is I_1094_C)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid ALE Member's Telephone no.", PayerToField("PhoneNumber"));
            }
            if (this is I_1095_C)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Employer's Contact telephone number.", PayerToField("PhoneNumber"));
            }
            if (this is I_940)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Employer's Telephone no.", PayerToField("PhoneNumber"));
            }
            if (this is I_1042_S)
            {
                ValidateTrue(payer.PhoneNumber.IsEmpty(), "Please enter a valid Witholding Agent's Contact number.", PayerToField("PhoneNumber"));
            }
        }

        private void RecipientValidation(IFireFormRecipient recipient)
        {

            // IRS Pub 1220 - Section 4, field 4.
            // Employee's SSN - required
            if (this is not I_1095_B)
            {
                // On 1095-B the recipient TIN may be left blank. Every other form requires it.
                ValidateTrue(recipient.TinNumber.IsEmpty(), "This field is required.", RecipientToField("TinNumber"));
            }

            // ER-01485 - Recipient first name is not required
            ValidateTrue(!recipient.FirstName.IsEmpty() && !recipient.FirstName.IsMatch(@"^[a-zA-Z0-9,.&'\- ]*$|^$"), "Recipient first name may only contain A-Z, 0-9, hyphens, apostrophes, period, comma, and ampersand.", RecipientToField("FirstName"));

            // IRS Pub 1220 - Section 4, field 4.2.5.3
            // Employee's last name - required
            ValidateTrue(recipient.LastName.IsEmpty(), "This field is required.", RecipientToField("LastName"));
            // This uses the same character set as the payer name, and it is checked only when a
            // last name is present.
            ValidateTrue(!recipient.LastName.IsEmpty() && !recipient.LastName.IsMatch(@"^[a-zA-Z0-9,.&'\- ]*$|^$"), "Recipient last name may only contain A-Z, 0-9, hyphens, apostrophes, period, comma, and ampersand.", RecipientToField("LastName"));
            
            // IRS Pub 1220 - Section 4, field 4.2.5.4
            // Employee's Middle Initial
            ValidateTrue(!recipient.MiddleName.IsEmpty() && !recipient.MiddleName.IsMatch(@"^[a-zA-Z]$|^$"), "Recipient's Middle Initial may only contain 1 alpha character.", RecipientToField("MiddleName"));

            // IRS Pub 1220 - Section 4, field 4.2.5.5
            // Employee's Suffix - optional field. Must contain only A-Z, 0-9, hyphens, apostrophes, period, comma, ampersand
            ValidateTrue(!recipient.Suffix.IsEmpty() && !recipient.Suffix.IsMatch(@"^[a-zA-Z0-9,.&'\- ]*$|^$"), "Recipient suffix may only contain A-Z, 0-9, hyphens, apostrophes, period, comma, and ampersand.", RecipientToField("Suffix"));

            // IRS Pub 1220 - Section 4, field 4.2.5.7
            // Employee's Address - required
            ValidateTrue(recipient.StreetAddress1.IsEmpty(), "This field is required.", RecipientToField("StreetAddress1"));
            // An all-zero address fails, as on the payer side.
            ValidateTrue(!recipient.StreetAddress1.IsEmpty() && recipient.StreetAddress1.Trim().IsMatch(@"^[0]+$"), "Please enter a valid Address.", RecipientToField("StreetAddress1"));

            // IRS Pub 1220 - Section 4, field 4.2.5.8
            // Employee's Country Code. Invalid input: blank or anything that is not one of the listed country codes
            ValidateTrue(recipient.Country.IsEmpty(), "This field is required.", RecipientToField("Country"));
            // The pattern is anchored, so only one whole code from the list matches. "US" and "CA"
            // are in the list, which the US-only state, ZIP and phone rules rely on.
            ValidateTrue(!recipient.Country.IsEmpty() && !recipient.Country.IsMatch(@"^(AF|AX|AL|AG|AQ|AN|AO|AV|AY|AC|AR|AM|AA|AT|AS|AU|AJ|BF|BA|FQ|BG|BB|BO|BE|BH|BN|BD|BT|BL|BK|BC|BV|BR|IO|VI|BX|BU|UV|BM|BY|CB|CM|CA|CV|CJ|CT|CD|CI|CH|KT|IP|CK|CO|CN|CF|CG|CW|CR|CS|IV|HR|CU|UC|CY|EZ|DA|DX|DJ|DO|DR|TT|EC|EG|ES|EK|ER|EN|ET|FK|FO|FM|FJ|FI|FR|FP|FS|GB|GA|GG|GM|GH|GI|GR|GL|GJ|GQ|GT|GK|GV|PU|GY|HA|HM|VT|HO|HK|HQ|HU|IC|IN|ID|IR|IZ|EI|IS|IT|JM|JN|JA|DQ|JE|JQ|JO|KZ|KE|KQ|KR|KN|KS|KV|KU|KG|LA|LG|LE|LT|LI|LY|LS|LH|LU|MC|MK|MA|MI|MY|MV|ML|MT|IM|RM|MR|MP|MF|MX|MQ|MD|MN|MG|MJ|MH|MO|MZ|WA|NR|BQ|NP|NL|NC|NZ|NU|NG|NI|NE|NF|CQ|NO|MU|OC|PK|PS|LQ|PM|PP|PF|PA|PE|RP|PC|PL|PO|RQ|QA|RO|RS|RW|TB|RN|WS|SM|TP|SA|SG|RI|SE|SL|SN|NN|LO|SI|BP|SO|SF|SX|SP|PG|CE|SH|SC|ST|SB|VC|SU|NS|SV|WZ|SW|SZ|SY|TW|TI|TZ|TH|TO|TL|TN|TD|TS|TU|TX|TK|TV|UG|UP|AE|UK|US|UY|UZ|NH|VE|VM|VQ|WQ|WF|WI|YM|ZA|ZI|OD)$"), "Please enter a valid country code.", RecipientToField("Country"));

            // IRS Pub 1220 - Section 4, field 4.2.5.9
            // Employee's State Codes
            ValidateTrue(recipient.State.IsEmpty(), "This field is required.", RecipientToField("State"));
            // State is required for every country, but its code is checked only when the country
            // is US. For other countries any non-empty state passes.
            ValidateTrue(!recipient.Country.IsEmpty() && recipient.Country.IsEqual("US") && !recipient.State.IsEmpty() && !recipient.State.IsMatch(@"^(AL|AK|AZ|AR|CA|CO|CT|DE|DC|FL|GA|HI|ID|IL|IN|IA|KS|KY|LA|ME|MD|MA|MI|MN|MS|MO|MT|NE|NV|NH|NJ|NM|NY|NC|ND|OH|OK|OR|PA|RI|SC|SD|TN|TX|UT|VT|VA|WA|WV|WI|WY|AS|GU|PR|VI|AA|AE|AP|FM|MP|MH|PW)$"), "Please enter a valid state code.", RecipientToField("State"));

            // IRS Pub 1220 - Section 4, field 4.2.5.10
            // Employee's City
            ValidateTrue(recipient.City.IsEmpty(), "This field is required.", RecipientToField("City"));
            // Trimming happens before the match, so outer spaces never change the result.
            ValidateTrue(!recipient.City.IsEmpty() && !recipient.City.Trim().IsMatch(@"^[a-zA-Z0-9,.&'\- ]*$|^$"), "Please enter a valid City.", RecipientToField("City"));

            // IRS Pub 1220 - Section 4, field 4.2.5.11
            // Employee's ZIP Code
            // ER-03027: For 1042-S, the Recipient ZIP Code format is not checked.
            ValidateTrue(recipient.PostalCode.IsEmpty(), "This field is required.", RecipientToField("PostalCode"));
            if (this is not I_1042_S)
            {
                // ZIP format is checked only for US recipients, so a foreign postal code only
                // needs to be non-empty. The 1042-S exclusion is on top of that.
                ValidateTrue(!recipient.Country.IsEmpty() && recipient.Country.IsEqual("US") && !recipient.PostalCode.IsEmpty() && !recipient.PostalCode.IsMatch(@"^(\d{5})$|^(\d{9})$|^(\d{5})-(\d{4})$"), "Please enter a valid ZIP code.", RecipientToField("PostalCode"));
            }

            // IRS Pub 1220 - Section 4, field 4.2.5.12
            // Employees's Phone Number - optional
            ValidateTrue(!recipient.PhoneNumber.IsEmpty() && (recipient.Country.IsEmpty() || recipient.Country.IsEqual("US") || recipient.Country.IsEqual("CA")) && !recipient.PhoneNumber.IsMatch(@"^(?!\(?111\)?-? *(111)-? *-?(1111))(?!\(?222\)?-? *(222)-? *-?(2222))(?!\(?333\)?-? *(333)-? *-?(3333))(?!\(?444\)?-? *(444)-? *-?(4444))(?!\(?555\)?-? *(555)-? *-?(5555))(?!\(?666\)?-? *(666)-? *-?(6666))(?!\(?777\)?-? *(777)-? *-?(7777))(?!\(?888\)?-? *(888)-? *-?(8888))(?!\(?999\)?-? *(999)-? *-?(9999))(?!\(?987\)?-? *(654)-? *-?(3210))(?!\(?123\)?-? *(456)-? *-?(7890))(?!\(?000\)?)\(?\d{3}\)?-? *(?!000)\d{3}-? *-?\d{4}$"), "Please enter a valid phone number.", RecipientToField("PhoneNumber"));
            // This is the looser rule for countries other than US and CA. With a leading plus it
            // allows 1 to 19 more characters, and without one it allows 1 to 20, each being a
            // digit, space, parenthesis or hyphen. "+1 (555) 000-0000" fits, and a letter anywhere
            // fails.
            ValidateTrue(!recipient.PhoneNumber.IsEmpty() && (recipient.Country.IsEmpty() || (!recipient.Country.IsEqual("US") && !recipient.Country.IsEqual("CA"))) && !recipient.PhoneNumber.IsMatch(@"^([+][\d\s\(\)-]{1,19}|[\d\s\(\)-]{1,20})$"), "Please enter a valid phone number.", RecipientToField("PhoneNumber"));

            // IRS Pub 1220 - Section 4, field 4.2.5.13
            // Employees's Email Address
            ValidateTrue(!recipient.Email.IsEmpty() && !recipient.Email.IsMatch(@"^.+@[a-zA-Z0-9-]+\.[a-zA-Z0-9-.]+$"), "Please enter a valid email.", RecipientToField("Email"));
        }

        /// <summary>
        /// Runs the form, payer and recipient rules afresh and returns a new list of the failures.
        /// </summary>
        public List<ValidatorResult> Validate()
        {
            _formErrors.Clear();
            FormValidation();
            PayerValidation(this);
            RecipientValidation(this);
            return new List<ValidatorResult>(_formErrors);
        }

        /// <summary>
        /// Records a failure when the condition is true, so each check is phrased as the failing
        /// case. It adds one ValidatorResult per field name and never throws or stops, so every
        /// failing check in a pass is collected.
        /// </summary>
        private void ValidateTrue(bool trueExpression, string message, params string[] fields)
        {
            if (trueExpression)
            {
                foreach (string field in fields)
                {
                    // The false flag marks the entry as an error, and every listed field gets the
                    // same message.
                    this._formErrors.Add(new ValidatorResult(false, message, field));
                }
            }
        }

        /// <summary>
        /// The inverse of ValidateTrue: a failure is recorded when the expression is false.
        /// </summary>
        private void ValidateFalse(bool falseExpression, string message, params string[] fields)
        {
            if (!falseExpression)
            {
                foreach (string field in fields)
                {
                    this._formErrors.Add(new ValidatorResult(false, message, field));
                }
            }
        }
    }
}
