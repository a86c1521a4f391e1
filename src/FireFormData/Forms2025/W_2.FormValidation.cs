/*
 * Checks one W-2 record and reports each rule its fields break. The private FormValidation method
 * evaluates one rule after another and never returns early. Each ValidateTrue call gets a
 * condition that is true when the data is bad, then the message to show, then the names of the
 * fields involved. The order runs from amount format and length limits, through Box 14 pairing and
 * the required fields, to cross-box limits on federal, social security and Medicare amounts. It
 * continues with Box 12 code rules, state filing and the per-state employer ID formats,
 * kind-of-payer zero rules, and the employer contact fields. Most rules skip blank fields, so
 * fields that must be filled have rules of their own.
 */
using System;
using FireFormInterfaces;
using FireFormInterfaces.Forms2025;
using FireFormValidations;

namespace FireFormData.Forms2025;

/// <summary>
/// Form W-2
/// Wage and Tax Statement
/// </summary>
public partial class W_2 : IW_2, IId, IFormValidation, IFireFormPayer, IFireFormRecipient
{
    #region FormValidation

    #region Methods

    /// <summary>
    /// Runs every W-2 rule against the current field values. No rule depends on an earlier one
    /// passing, so one bad record can raise several messages at once. For example, a Box 1 value of
    /// "abc" breaks both the amount-format rule and the size rule. Each condition is written so
    /// that true means the input is invalid, which is why most conditions are negated pattern
    /// matches. Field values are strings and are tested through extension helpers such as IsEmpty,
    /// IsMatch, IsEqual, IsZero and the comparison methods rather than parsed here.
    /// </summary>
    private void FormValidation()
    {
        #region Type Validations
            // The amount pattern needs at least one digit, then at most two more digits that may
            // follow a decimal point. "12.5" and "1200.00" pass, while "-5", "1,200" and ".50"
            // fail. The leading IsEmpty guard lets a blank box through, so an amount is never
            // required by this rule alone. Every money box in this group uses the same pattern and
            // message, so a change to the accepted format has to be made in each call.
            ValidateTrue(!Wages_tips_other_.IsEmpty() && !Wages_tips_other_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Wages_tips_other_));
            // Box 2 uses the same amount format. Its upper limit against Box 1 and Box 14 is
            // applied separately in the editorial rules further down.
            ValidateTrue(!Federal_tax_withheld_.IsEmpty() && !Federal_tax_withheld_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Federal_tax_withheld_));
            // Box 3 must be a plain positive amount. The social security ceiling that combines it
            // with Box 7 is checked later.
            ValidateTrue(!Social_security_wages_.IsEmpty() && !Social_security_wages_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Social_security_wages_));
            // Box 4 format check. The cap on Box 4 and its limit relative to Boxes 3 and 7 come
            // later in the editorial section.
            ValidateTrue(!Social_security_withheld_.IsEmpty() && !Social_security_withheld_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Social_security_withheld_));
            // Box 5 format check. The Medicare rules below compare this value to Box 6 and to the
            // social security boxes.
            ValidateTrue(!Medicare_wages_tips_.IsEmpty() && !Medicare_wages_tips_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Medicare_wages_tips_));
            // Box 6 format check. It has to pass before the comparison with Box 5 further down can
            // mean anything.
            ValidateTrue(!Medicare_tax_withheld_.IsEmpty() && !Medicare_tax_withheld_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Medicare_tax_withheld_));
            // Box 7 format check. Box 7 is added to Box 3 in several limit rules below.
            ValidateTrue(!Social_security_tips_.IsEmpty() && !Social_security_tips_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Social_security_tips_));
            // Box 8 format check. Box 8 takes part in no cross-box rule in this method.
            ValidateTrue(!Allocated_tips_.IsEmpty() && !Allocated_tips_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Allocated_tips_));
            // Box 10 format check. Dependent care benefits are validated only for format and size
            // here.
            ValidateTrue(!Dependent_care_benefits_.IsEmpty() && !Dependent_care_benefits_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Dependent_care_benefits_));
            // Box 11 format check. No cross-box rule in this method refers to this box.
            ValidateTrue(!Nonqualified_457_.IsEmpty() && !Nonqualified_457_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Nonqualified_457_));
            // The four Box 12 amounts are checked for format only. Whether an amount must go with
            // a code, and the FF cap, are enforced later by the code/amount pairing rules.
            ValidateTrue(!_12_amt_a_.IsEmpty() && !_12_amt_a_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(_12_amt_a_));
            // Box 12b amount format. The pairing with code b comes later.
            ValidateTrue(!_12_amt_b_.IsEmpty() && !_12_amt_b_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(_12_amt_b_));
            // Box 12c amount format. The pairing with code c comes later.
            ValidateTrue(!_12_amt_c_.IsEmpty() && !_12_amt_c_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(_12_amt_c_));
            // Box 12d amount format. The pairing with code d comes later.
            ValidateTrue(!_12_amt_d_.IsEmpty() && !_12_amt_d_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(_12_amt_d_));
            // The three Box 14 amounts follow the same format. Each one must also have a
            // description, which is enforced in the required-condition block.
            ValidateTrue(!Other_amt_a_.IsEmpty() && !Other_amt_a_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Other_amt_a_));
            // Box 14 amount B format check.
            ValidateTrue(!Other_amt_b_.IsEmpty() && !Other_amt_b_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Other_amt_b_));
            // Box 14 amount C format check.
            ValidateTrue(!Other_amt_c_.IsEmpty() && !Other_amt_c_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Other_amt_c_));
            // State amounts come in two slots, a and b, matching the two state lines. Each slot is
            // validated on its own throughout the method.
            ValidateTrue(!State_wages_tips_a_.IsEmpty() && !State_wages_tips_a_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(State_wages_tips_a_));
            // Second state slot wages format.
            ValidateTrue(!State_wages_tips_b_.IsEmpty() && !State_wages_tips_b_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(State_wages_tips_b_));
            // Slot a state income tax format. A Virginia direct filing also needs it to be above
            // zero; that rule comes later.
            ValidateTrue(!State_income_tax_a_.IsEmpty() && !State_income_tax_a_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(State_income_tax_a_));
            // Slot b state income tax format.
            ValidateTrue(!State_income_tax_b_.IsEmpty() && !State_income_tax_b_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(State_income_tax_b_));
            // Local amounts also use two slots. Beyond format and size, they take part in no other
            // rule here.
            ValidateTrue(!Local_wages_tips_a_.IsEmpty() && !Local_wages_tips_a_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Local_wages_tips_a_));
            // Second local slot wages format.
            ValidateTrue(!Local_wages_tips_b_.IsEmpty() && !Local_wages_tips_b_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Local_wages_tips_b_));
            // First local slot income tax format.
            ValidateTrue(!Local_income_tax_a_.IsEmpty() && !Local_income_tax_a_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Local_income_tax_a_));
            // Second local slot income tax format.
            ValidateTrue(!Local_income_tax_b_.IsEmpty() && !Local_income_tax_b_.IsMatch(@"^\d+(\.?\d{1,2})?$"), "Please enter a valid amount.", nameof(Local_income_tax_b_));
        #endregion

        #region Range/Size validations


            // The size pattern allows an optional minus sign, one to nine whole digits and an
            // optional one- or two-digit fraction. At most that is 999999999.99, eleven digits,
            // which matches the message. "1234567890" (ten whole digits) fails. The minus sign is
            // permitted here, but the format rule above still rejects negative entries. The "^$"
            // branch matches an empty value, which the IsEmpty guard has already let through.
            ValidateTrue(!Wages_tips_other_.IsEmpty() && !Wages_tips_other_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 1.", nameof(Wages_tips_other_));
            // Box 2 size limit, with the same eleven-digit bound.
            ValidateTrue(!Federal_tax_withheld_.IsEmpty() && !Federal_tax_withheld_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 2.", nameof(Federal_tax_withheld_));
            // Box 3 size limit.
            ValidateTrue(!Social_security_wages_.IsEmpty() && !Social_security_wages_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 3.", nameof(Social_security_wages_));
            // Box 4 size limit.
            ValidateTrue(!Social_security_withheld_.IsEmpty() && !Social_security_withheld_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 4.", nameof(Social_security_withheld_));
            // Box 5 size limit.
            ValidateTrue(!Medicare_wages_tips_.IsEmpty() && !Medicare_wages_tips_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 5.", nameof(Medicare_wages_tips_));
            // Box 6 size limit.
            ValidateTrue(!Medicare_tax_withheld_.IsEmpty() && !Medicare_tax_withheld_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 6.", nameof(Medicare_tax_withheld_));
            // Box 7 size limit.
            ValidateTrue(!Social_security_tips_.IsEmpty() && !Social_security_tips_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 7.", nameof(Social_security_tips_));
            // Box 8 size limit.
            ValidateTrue(!Allocated_tips_.IsEmpty() && !Allocated_tips_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 8.", nameof(Allocated_tips_));
            // The message names Box 10 because the box numbering skips 9; the field is the
            // dependent care amount.
            ValidateTrue(!Dependent_care_benefits_.IsEmpty() && !Dependent_care_benefits_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 10.", nameof(Dependent_care_benefits_));
            // Box 11 size limit.
            ValidateTrue(!Nonqualified_457_.IsEmpty() && !Nonqualified_457_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 11.", nameof(Nonqualified_457_));
            // Box 12 amounts are named by letter in the message (12a through 12d), so a user can
            // tell which of the four slots is too long.
            ValidateTrue(!_12_amt_a_.IsEmpty() && !_12_amt_a_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 12a.", nameof(_12_amt_a_));
            // Box 12b size limit.
            ValidateTrue(!_12_amt_b_.IsEmpty() && !_12_amt_b_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 12b.", nameof(_12_amt_b_));
            // Box 12c size limit.
            ValidateTrue(!_12_amt_c_.IsEmpty() && !_12_amt_c_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 12c.", nameof(_12_amt_c_));
            // Box 12d size limit.
            ValidateTrue(!_12_amt_d_.IsEmpty() && !_12_amt_d_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 12d.", nameof(_12_amt_d_));
            // Box 14 amounts use the same eleven-digit limit. Their descriptions have a separate
            // 16-character limit below.
            ValidateTrue(!Other_amt_a_.IsEmpty() && !Other_amt_a_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 14a.", nameof(Other_amt_a_));
            // Box 14b size limit.
            ValidateTrue(!Other_amt_b_.IsEmpty() && !Other_amt_b_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 14b.", nameof(Other_amt_b_));
            // Box 14c size limit.
            ValidateTrue(!Other_amt_c_.IsEmpty() && !Other_amt_c_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 14c.", nameof(Other_amt_c_));
            // State wages, slot a, labeled Box 16a in the message.
            ValidateTrue(!State_wages_tips_a_.IsEmpty() && !State_wages_tips_a_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 16a.", nameof(State_wages_tips_a_));
            // State wages, slot b.
            ValidateTrue(!State_wages_tips_b_.IsEmpty() && !State_wages_tips_b_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 16b.", nameof(State_wages_tips_b_));
            // State income tax, slot a, labeled Box 17a.
            ValidateTrue(!State_income_tax_a_.IsEmpty() && !State_income_tax_a_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 17a.", nameof(State_income_tax_a_));
            // State income tax, slot b.
            ValidateTrue(!State_income_tax_b_.IsEmpty() && !State_income_tax_b_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 17b.", nameof(State_income_tax_b_));
            // Local wages, slot a, labeled Box 18a.
            ValidateTrue(!Local_wages_tips_a_.IsEmpty() && !Local_wages_tips_a_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 18a.", nameof(Local_wages_tips_a_));
            // Local wages, slot b.
            ValidateTrue(!Local_wages_tips_b_.IsEmpty() && !Local_wages_tips_b_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 18b.", nameof(Local_wages_tips_b_));
            // Local income tax, slot a, labeled Box 19a.
            ValidateTrue(!Local_income_tax_a_.IsEmpty() && !Local_income_tax_a_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 19a.", nameof(Local_income_tax_a_));
            // Local income tax, slot b.
            ValidateTrue(!Local_income_tax_b_.IsEmpty() && !Local_income_tax_b_.IsMatch(@"^-?([0-9]{1,9}[.][0-9]{1,2}|[0-9]{1,9}|^$)$"), "You can only enter up to 11 numeric characters in Box 19b.", nameof(Local_income_tax_b_));
            // Box 14 descriptions are free text capped at 16 characters. Length is read only after
            // IsEmpty reports a value, because && stops evaluating once the first operand is
            // false.
            ValidateTrue(!Other_a_.IsEmpty() && Other_a_.Length > 16, "You can only enter up to 16 characters.", nameof(Other_a_));
            // Same 16-character cap for description B.
            ValidateTrue(!Other_b_.IsEmpty() && Other_b_.Length > 16, "You can only enter up to 16 characters.", nameof(Other_b_));
            // Same 16-character cap for description C.
            ValidateTrue(!Other_c_.IsEmpty() && Other_c_.Length > 16, "You can only enter up to 16 characters.", nameof(Other_c_));
        #endregion

        #region Required condition validations

            // Box 14 descriptions and amounts must be filled in pairs. This rule catches a
            // description with no amount. Both field names are passed so that both inputs can be
            // flagged.
            ValidateTrue(!Other_a_.IsEmpty() && Other_amt_a_.IsEmpty(), "A corresponding value must be entered if a description is entered in Box 14 Other A, 14 Other B, or 14 Other C.", nameof(Other_a_), nameof(Other_amt_a_));
            // Description B entered without amount B.
            ValidateTrue(!Other_b_.IsEmpty() && Other_amt_b_.IsEmpty(), "A corresponding value must be entered if a description is entered in Box 14 Other A, 14 Other B, or 14 Other C.", nameof(Other_b_), nameof(Other_amt_b_));
            // Description C entered without amount C.
            ValidateTrue(!Other_c_.IsEmpty() && Other_amt_c_.IsEmpty(), "A corresponding value must be entered if a description is entered in Box 14 Other A, 14 Other B, or 14 Other C.", nameof(Other_c_), nameof(Other_amt_c_));
            // This is the reverse direction: an amount with no description. The two rules together
            // allow only both filled or both blank for each letter.
            ValidateTrue(Other_a_.IsEmpty() && !Other_amt_a_.IsEmpty(), "A corresponding description must be entered if a value is entered in Box 14 Other Amount A, 14 Other Amount B, or 14 Other Amount C.", nameof(Other_a_), nameof(Other_amt_a_));
            // Amount B entered without description B.
            ValidateTrue(Other_b_.IsEmpty() && !Other_amt_b_.IsEmpty(), "A corresponding description must be entered if a value is entered in Box 14 Other Amount A, 14 Other Amount B, or 14 Other Amount C.", nameof(Other_b_), nameof(Other_amt_b_));
            // Amount C entered without description C.
            ValidateTrue(Other_c_.IsEmpty() && !Other_amt_c_.IsEmpty(), "A corresponding description must be entered if a value is entered in Box 14 Other Amount A, 14 Other Amount B, or 14 Other Amount C.", nameof(Other_c_), nameof(Other_amt_c_));
        #endregion

        #region Editorial validations
            // The employee first name is required outright. No format or length rule for it
            // appears in this method.
            ValidateTrue(Employees_first_name_.IsEmpty(), "Box \u2018Employee's first name' is required when filing W-2.", nameof(Employees_first_name_));
            // Kind of Employer is required. Its allowed codes are checked two rules below.
            ValidateTrue(Kind_of_Employer_.IsEmpty(), "Kind of Employer is required.", nameof(Kind_of_Employer_));
            // Kind of Payer is required. Many later rules branch on its value, such as H, Q and X.
            ValidateTrue(Kind_of_Payer_.IsEmpty(), "Kind of Payer is required.", nameof(Kind_of_Payer_));
            // The code check runs only when a value is present, so a blank Kind of Payer raises
            // only the "required" message above, not both. IsSupportedPayerKind decides which
            // codes are accepted; the message lists A, H, M, Q, X, F and R.
            ValidateTrue(!Kind_of_Payer_.IsEmpty() && !Kind_of_Payer_.IsSupportedPayerKind(), "Please enter a valid Kind of Payer. Enter only the single character code: A = 943 (Agricultural); H = Household Payer's; M = Military; Q = Medicare Government Emp.; X = Railroad (CT-1); F = 944 (Annual); or R = 941 (Regular).", nameof(Kind_of_Payer_));
            // Same pattern as the payer check: an employer kind is checked for a supported code
            // only when one is given. The message lists F, S, T, Y and N.
            ValidateTrue(!Kind_of_Employer_.IsEmpty() && !Kind_of_Employer_.IsSupportedEmployerKind(), "Please enter a valid Kind of Employer. Enter only the single character code: F = Federal govt.; S = State/local non-501c; T = 501c non-govt; Y = State/local 501c; or N = None Apply.", nameof(Kind_of_Employer_));

            // At least one of nine amounts must be above zero. The nine are Boxes 1, 3 and 5, Box
            // 12a, the three Box 14 amounts and both state wage slots. Only 12a among the Box 12
            // amounts counts, so a positive 12b alone still fails. For example, Box 1 = 0 with
            // every other listed box blank or zero raises the error, while Box 14 amount B = 5
            // alone is enough to pass.
            ValidateTrue(!Wages_tips_other_.IsGreaterThan(Decimal.Zero)
                         && !Social_security_wages_.IsGreaterThan(Decimal.Zero)
                         && !Medicare_wages_tips_.IsGreaterThan(Decimal.Zero)
                         && !_12_amt_a_.IsGreaterThan(Decimal.Zero)
                         && !Other_amt_a_.IsGreaterThan(Decimal.Zero)
                         && !Other_amt_b_.IsGreaterThan(Decimal.Zero)
                         && !Other_amt_c_.IsGreaterThan(Decimal.Zero)
                         && !State_wages_tips_a_.IsGreaterThan(Decimal.Zero)
                         && !State_wages_tips_b_.IsGreaterThan(Decimal.Zero)
                         , "At least one value greater than zero is required in Box 1, 3, 5, 12a, 14, or 16."
                       , nameof(Wages_tips_other_)
                       , nameof(Social_security_wages_)
                       , nameof(Medicare_wages_tips_)
                       , nameof(_12_amt_a_)
                       , nameof(Other_amt_a_)
                       , nameof(Other_amt_b_)
                       , nameof(Other_amt_c_)
                       , nameof(State_wages_tips_a_)
                       , nameof(State_wages_tips_b_));

            // Box 2 is compared against Box 1 together with the three Box 14 amounts, which the
            // message describes as their sum. A zero Box 2 is skipped by the IsZero guard.
            // Example: Box 1 = 40,000, Box 14 amounts blank, Box 2 = 45,000 raises the error; Box
            // 2 = 40,000 passes, since only greater-than fails.
            ValidateTrue(!Federal_tax_withheld_.IsZero()
                      && Federal_tax_withheld_.IsGreaterThan(Wages_tips_other_, Other_amt_a_, Other_amt_b_, Other_amt_c_)
                       , "Amount in Box 2 must be less than or equal to sum of Box 1 and Boxes 14 Other amount A, B, C."
                       , nameof(Federal_tax_withheld_)
                       , nameof(Wages_tips_other_)
                       , nameof(Other_amt_a_)
                       , nameof(Other_amt_b_)
                       , nameof(Other_amt_c_));

            // The static IsLessThan takes the limit first and then the boxes to combine. Per the
            // message, the rule fires when Boxes 3 and 7 together exceed 176,100. Example: 170,000
            // in Box 3 plus 7,000 in Box 7 is 177,000, so the error is raised; 176,000 plus 100 is
            // exactly 176,100 and passes.
            ValidateTrue(ValidatorExtensions.IsLessThan<decimal>(176100,
                                  Social_security_wages_,
                                  Social_security_tips_)
                       , "The sum of Box 3 and Box 7 must not be greater than $176,100"
                       , nameof(Social_security_wages_)
                       , nameof(Social_security_tips_));

            // Box 4 must stay below Boxes 3 and 7 combined. The rule is skipped when Box 4 is
            // zero, or when both Box 3 and Box 7 are zero, which the Box 4 zero rule further down
            // handles instead. Example: Box 3 = 1,000, Box 7 = 0, Box 4 = 1,000 fails because
            // equality also counts as an error.
            ValidateTrue(!Social_security_withheld_.IsZero()
                      && (!Social_security_wages_.IsZero()
                       || !Social_security_tips_.IsZero())
                      && Social_security_withheld_.IsGreaterThanOrEqualTo(Social_security_wages_,
                                                                          Social_security_tips_)
                       , "Amount in Box 4 must be less than sum of Box 3 and Box 7."
                       , nameof(Social_security_tips_)
                       , nameof(Social_security_wages_)
                       , nameof(Social_security_withheld_));

            // Fixed ceiling on Box 4 alone, independent of Boxes 3 and 7. A zero Box 4 skips the
            // comparison. Example: 10,918.21 raises the error, while 10,918.20 passes.
            ValidateTrue(!Social_security_withheld_.IsZero()
                      && Social_security_withheld_.IsGreaterThan(10918.20m)
                       , "Social Security Tax withheld (Box 4) cannot exceed $10,918.20.", nameof(Social_security_withheld_));

            // There are two ways to fail. The first is a positive Box 6 while Box 5 is blank. The
            // second is a nonzero Box 6 that is equal to or above Box 5. Example: Box 5 = 1,000
            // and Box 6 = 1,000 fails on the second branch, while Box 5 = 1,000 and Box 6 = 14.50
            // passes. A Box 6 of zero passes both branches.
            ValidateTrue((Medicare_tax_withheld_.IsGreaterThan(Decimal.Zero) && Medicare_wages_tips_.IsEmpty())
                      || (!Medicare_tax_withheld_.IsZero()
                       && Medicare_tax_withheld_.IsGreaterThanOrEqualTo(Medicare_wages_tips_))
                       , "Amount in Box 6 must be less than amount in Box 5; if Medicare wages and tips (Box 5) is blank or zero, then Medicare tax withheld (Box 6) must also be blank or zero.",
                       nameof(Medicare_wages_tips_),
                       nameof(Medicare_tax_withheld_));

            // This applies only to household payers (H). Boxes 3 and 7 combined must be either
            // zero or at least 2,800. The first static call requires the total to be above zero;
            // the second requires it to be below 2,800. Example: 1,500 in Box 3 with Box 7 blank
            // raises the error, while exactly 2,800 passes.
            ValidateTrue(Kind_of_Payer_.IsEqual("H")
                      && ValidatorExtensions.IsLessThan<decimal>(Decimal.Zero, Social_security_wages_, Social_security_tips_)
                      && ValidatorExtensions.IsGreaterThan<decimal>(2_800, Social_security_wages_, Social_security_tips_)
                       , "Combined amount in Box 3 and Box 7 is less than the current year minimum of $2,800. Enter zeros in Boxes 3, 4 and 7."
                       , nameof(Social_security_wages_)
                       , nameof(Social_security_tips_)
                       , nameof(Kind_of_Payer_));

            // The household (H) rule for Box 5 alone: any nonzero value below 2,800 fails.
            // Example: Box 5 = 2,799.99 raises the error, while 0 or 2,800 passes.
            ValidateTrue(Kind_of_Payer_.IsEqual("H")
                      && !Medicare_wages_tips_.IsZero()
                      && Medicare_wages_tips_.IsLessThan(2800.00m)
                       , "Box 5 is less than the current year minimum of $2,800. Enter at least $2,800 or 0 in Medicare Wages."
                                            , nameof(Medicare_wages_tips_)
                       , nameof(Kind_of_Payer_));

            // For every payer kind other than Q and X, a filled Box 5 must not be below Boxes 3
            // and 7 combined. Example: Box 3 = 50,000, Box 7 = 2,000, Box 5 = 51,000 raises the
            // error because 51,000 is below 52,000.
            ValidateTrue(!Kind_of_Payer_.IsEqual("Q")
                      && !Kind_of_Payer_.IsEqual("X")
                      && !Medicare_wages_tips_.IsEmpty()
                      && Medicare_wages_tips_.IsLessThan(Social_security_wages_, Social_security_tips_)
                       , "Box 5 must be greater than or equal to the sum of Box 3 and Box 7 when Medicare govt. emp. or CT-1 (Railroad) is not the Kind of Payer."
                       , nameof(Medicare_wages_tips_)
                       , nameof(Social_security_wages_)
                       , nameof(Social_security_tips_)
                       , nameof(Kind_of_Payer_));

                // This covers the case the rule above skips: Box 5 is blank while Box 3 or Box 7
                // has an entry. It uses the same message so that both cases read alike to the
                // user. It tests only whether the fields are blank, not their amounts.
                ValidateTrue(!Kind_of_Payer_.IsEqual("Q")
                          && !Kind_of_Payer_.IsEqual("X")
                          && Medicare_wages_tips_.IsEmpty()
                          && (!Social_security_wages_.IsEmpty()
                           || !Social_security_tips_.IsEmpty())
                                           , "Box 5 must be greater than or equal to the sum of Box 3 and Box 7 when Medicare govt. emp. or CT-1 (Railroad) is not the Kind of Payer."
                                           , nameof(Medicare_wages_tips_)
                           , nameof(Social_security_wages_)
                           , nameof(Social_security_tips_)
                           , nameof(Kind_of_Payer_));

            // Box 12a code must be one of the listed codes. The list leaves out letters such as I,
            // O, U and X, and the pair CC, so those are rejected. A blank code passes, because the
            // final !IsEmpty term is false for blank input. To allow a new code, the same edit is
            // needed in all four slot rules.
            ValidateTrue(!_12_code_a_.IsEqual("A")
                      && !_12_code_a_.IsEqual("B")
                      && !_12_code_a_.IsEqual("C")
                      && !_12_code_a_.IsEqual("D")
                      && !_12_code_a_.IsEqual("E")
                      && !_12_code_a_.IsEqual("F")
                      && !_12_code_a_.IsEqual("G")
                      && !_12_code_a_.IsEqual("H")
                      && !_12_code_a_.IsEqual("J")
                      && !_12_code_a_.IsEqual("K")
                      && !_12_code_a_.IsEqual("L")
                      && !_12_code_a_.IsEqual("M")
                      && !_12_code_a_.IsEqual("N")
                      && !_12_code_a_.IsEqual("P")
                      && !_12_code_a_.IsEqual("Q")
                      && !_12_code_a_.IsEqual("R")
                      && !_12_code_a_.IsEqual("S")
                      && !_12_code_a_.IsEqual("T")
                      && !_12_code_a_.IsEqual("V")
                      && !_12_code_a_.IsEqual("W")
                      && !_12_code_a_.IsEqual("Y")
                      && !_12_code_a_.IsEqual("Z")
                      && !_12_code_a_.IsEqual("AA")
                      && !_12_code_a_.IsEqual("BB")
                      && !_12_code_a_.IsEqual("DD")
                      && !_12_code_a_.IsEqual("EE")
                      && !_12_code_a_.IsEqual("FF")
                      && !_12_code_a_.IsEqual("GG")
                      && !_12_code_a_.IsEqual("HH")
                      && !_12_code_a_.IsEqual("II")
                      && !_12_code_a_.IsEmpty()
                       , "Please enter a valid code in Box 12a Code A" , nameof(_12_code_a_));
            // Same allowed-code list for slot b. Only the message text differs from slot a.
            ValidateTrue(!_12_code_b_.IsEqual("A")
                      && !_12_code_b_.IsEqual("B")
                      && !_12_code_b_.IsEqual("C")
                      && !_12_code_b_.IsEqual("D")
                      && !_12_code_b_.IsEqual("E")
                      && !_12_code_b_.IsEqual("F")
                      && !_12_code_b_.IsEqual("G")
                      && !_12_code_b_.IsEqual("H")
                      && !_12_code_b_.IsEqual("J")
                      && !_12_code_b_.IsEqual("K")
                      && !_12_code_b_.IsEqual("L")
                      && !_12_code_b_.IsEqual("M")
                      && !_12_code_b_.IsEqual("N")
                      && !_12_code_b_.IsEqual("P")
                      && !_12_code_b_.IsEqual("Q")
                      && !_12_code_b_.IsEqual("R")
                      && !_12_code_b_.IsEqual("S")
                      && !_12_code_b_.IsEqual("T")
                      && !_12_code_b_.IsEqual("V")
                      && !_12_code_b_.IsEqual("W")
                      && !_12_code_b_.IsEqual("Y")
                      && !_12_code_b_.IsEqual("Z")
                      && !_12_code_b_.IsEqual("AA")
                      && !_12_code_b_.IsEqual("BB")
                      && !_12_code_b_.IsEqual("DD")
                      && !_12_code_b_.IsEqual("EE")
                      && !_12_code_b_.IsEqual("FF")
                      && !_12_code_b_.IsEqual("GG")
                      && !_12_code_b_.IsEqual("HH")
                      && !_12_code_b_.IsEqual("II")
                      && !_12_code_b_.IsEmpty()
                       , "Please enter a valid value in Box 12b Code B." , nameof(_12_code_b_));
            // Same allowed-code list for slot c.
            ValidateTrue(!_12_code_c_.IsEqual("A")
                      && !_12_code_c_.IsEqual("B")
                      && !_12_code_c_.IsEqual("C")
                      && !_12_code_c_.IsEqual("D")
                      && !_12_code_c_.IsEqual("E")
                      && !_12_code_c_.IsEqual("F")
                      && !_12_code_c_.IsEqual("G")
                      && !_12_code_c_.IsEqual("H")
                      && !_12_code_c_.IsEqual("J")
                      && !_12_code_c_.IsEqual("K")
                      && !_12_code_c_.IsEqual("L")
                      && !_12_code_c_.IsEqual("M")
                      && !_12_code_c_.IsEqual("N")
                      && !_12_code_c_.IsEqual("P")
                      && !_12_code_c_.IsEqual("Q")
                      && !_12_code_c_.IsEqual("R")
                      && !_12_code_c_.IsEqual("S")
                      && !_12_code_c_.IsEqual("T")
                      && !_12_code_c_.IsEqual("V")
                      && !_12_code_c_.IsEqual("W")
                      && !_12_code_c_.IsEqual("Y")
                      && !_12_code_c_.IsEqual("Z")
                      && !_12_code_c_.IsEqual("AA")
                      && !_12_code_c_.IsEqual("BB")
                      && !_12_code_c_.IsEqual("DD")
                      && !_12_code_c_.IsEqual("EE")
                      && !_12_code_c_.IsEqual("FF")
                      && !_12_code_c_.IsEqual("GG")
                      && !_12_code_c_.IsEqual("HH")
                      && !_12_code_c_.IsEqual("II")
                      && !_12_code_c_.IsEmpty()
                       , "Please enter a valid value in Box 12c Code C." , nameof(_12_code_c_));
            // Same allowed-code list for slot d.
            ValidateTrue(!_12_code_d_.IsEqual("A")
                      && !_12_code_d_.IsEqual("B")
                      && !_12_code_d_.IsEqual("C")
                      && !_12_code_d_.IsEqual("D")
                      && !_12_code_d_.IsEqual("E")
                      && !_12_code_d_.IsEqual("F")
                      && !_12_code_d_.IsEqual("G")
                      && !_12_code_d_.IsEqual("H")
                      && !_12_code_d_.IsEqual("J")
                      && !_12_code_d_.IsEqual("K")
                      && !_12_code_d_.IsEqual("L")
                      && !_12_code_d_.IsEqual("M")
                      && !_12_code_d_.IsEqual("N")
                      && !_12_code_d_.IsEqual("P")
                      && !_12_code_d_.IsEqual("Q")
                      && !_12_code_d_.IsEqual("R")
                      && !_12_code_d_.IsEqual("S")
                      && !_12_code_d_.IsEqual("T")
                      && !_12_code_d_.IsEqual("V")
                      && !_12_code_d_.IsEqual("W")
                      && !_12_code_d_.IsEqual("Y")
                      && !_12_code_d_.IsEqual("Z")
                      && !_12_code_d_.IsEqual("AA")
                      && !_12_code_d_.IsEqual("BB")
                      && !_12_code_d_.IsEqual("DD")
                      && !_12_code_d_.IsEqual("EE")
                      && !_12_code_d_.IsEqual("FF")
                      && !_12_code_d_.IsEqual("GG")
                      && !_12_code_d_.IsEqual("HH")
                      && !_12_code_d_.IsEqual("II")
                      && !_12_code_d_.IsEmpty()
                       , "Please enter a valid value in Box 12d Code D." , nameof(_12_code_d_));

            // Box 12 codes must differ across the four slots. Each rule compares one filled slot
            // with one other slot, and the guard on the first slot stops two blank codes from
            // counting as a match. Example: 12a = D and 12b = D raises this rule, while 12a and
            // 12b both blank does not.
            ValidateTrue(!_12_code_a_.IsEmpty()
                      && _12_code_a_.IsEqual(_12_code_b_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_a_)
                       , nameof(_12_code_b_));
            // Compares slot a with slot c.
            ValidateTrue(!_12_code_a_.IsEmpty()
                      && _12_code_a_.IsEqual(_12_code_c_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_a_)
                       , nameof(_12_code_c_));
            // Compares slot a with slot d.
            ValidateTrue(!_12_code_a_.IsEmpty()
                      && _12_code_a_.IsEqual(_12_code_d_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_a_)
                       , nameof(_12_code_d_));
            // Compares slot b with slot a. The same pair is tested again here from slot b's side,
            // with the same two field names as the a-b rule.
            ValidateTrue(!_12_code_b_.IsEmpty()
                      && _12_code_b_.IsEqual(_12_code_a_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_a_)
                       , nameof(_12_code_b_));
            // Compares slot b with slot c.
            ValidateTrue(!_12_code_b_.IsEmpty()
                      && _12_code_b_.IsEqual(_12_code_c_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_b_)
                       , nameof(_12_code_c_));
            // Compares slot b with slot d.
            ValidateTrue(!_12_code_b_.IsEmpty()
                      && _12_code_b_.IsEqual(_12_code_d_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_b_)
                       , nameof(_12_code_d_));
            // Compares slot c with slot a.
            ValidateTrue(!_12_code_c_.IsEmpty()
                      && _12_code_c_.IsEqual(_12_code_a_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_a_)
                       , nameof(_12_code_c_));
            // Compares slot c with slot b.
            ValidateTrue(!_12_code_c_.IsEmpty()
                      && _12_code_c_.IsEqual(_12_code_b_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_b_)
                       , nameof(_12_code_c_));
            // Compares slot c with slot d.
            ValidateTrue(!_12_code_c_.IsEmpty()
                      && _12_code_c_.IsEqual(_12_code_d_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_c_)
                       , nameof(_12_code_d_));
            // Compares slot d with slot a.
            ValidateTrue(!_12_code_d_.IsEmpty()
                      && _12_code_d_.IsEqual(_12_code_a_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_a_)
                       , nameof(_12_code_d_));
            // Compares slot d with slot b.
            ValidateTrue(!_12_code_d_.IsEmpty()
                      && _12_code_d_.IsEqual(_12_code_b_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_b_)
                       , nameof(_12_code_d_));
            // Compares slot d with slot c. This is the last of the twelve ordered pairs covering
            // the four slots.
            ValidateTrue(!_12_code_d_.IsEmpty()
                      && _12_code_d_.IsEqual(_12_code_c_)
                       , "The codes in Box 12a, 12b, 12c, and 12d must be unique."
                       , nameof(_12_code_c_)
                       , nameof(_12_code_d_));

            // A filled code needs an amount that is zero or more, so an amount of 0 satisfies the
            // comparison and passes, as the message promises. The format rules already reject
            // negative amounts, which leaves a missing amount as the case this rule catches.
            ValidateTrue(!_12_code_a_.IsEmpty()
                      && !_12_amt_a_.IsGreaterThanOrEqualTo(Decimal.Zero)
                       , "An amount must be entered if a code is entered in its corresponding Box 12a, 12b, 12c, or 12d. A value of zero is allowed."
                       , nameof(_12_code_a_)
                       , nameof(_12_amt_a_));
            // Code b requires amount b.
            ValidateTrue(!_12_code_b_.IsEmpty()
                      && !_12_amt_b_.IsGreaterThanOrEqualTo(Decimal.Zero)
                       , "An amount must be entered if a code is entered in its corresponding Box 12a, 12b, 12c, or 12d. A value of zero is allowed."
                       , nameof(_12_code_b_)
                       , nameof(_12_amt_b_));
            // Code c requires amount c.
            ValidateTrue(!_12_code_c_.IsEmpty()
                      && !_12_amt_c_.IsGreaterThanOrEqualTo(Decimal.Zero)
                       , "An amount must be entered if a code is entered in its corresponding Box 12a, 12b, 12c, or 12d. A value of zero is allowed."
                       , nameof(_12_code_c_)
                       , nameof(_12_amt_c_));
            // Code d requires amount d.
            ValidateTrue(!_12_code_d_.IsEmpty()
                      && !_12_amt_d_.IsGreaterThanOrEqualTo(Decimal.Zero)
                       , "An amount must be entered if a code is entered in its corresponding Box 12a, 12b, 12c, or 12d. A value of zero is allowed."
                       , nameof(_12_code_d_)
                       , nameof(_12_amt_d_));

            // This is the reverse of the rules above: an amount with no code. Together they allow
            // each slot to be either fully blank or a code with an amount.
            ValidateTrue(_12_code_a_.IsEmpty()
                      && !_12_amt_a_.IsEmpty()
                       , "A code must be entered if an amount is entered in its corresponding Box 12a, 12b, 12c, or 12d."
                       , nameof(_12_code_a_)
                       , nameof(_12_amt_a_));
            // Amount b requires code b.
            ValidateTrue(_12_code_b_.IsEmpty()
                      && !_12_amt_b_.IsEmpty()
                       , "A code must be entered if an amount is entered in its corresponding Box 12a, 12b, 12c, or 12d."
                       , nameof(_12_code_b_)
                       , nameof(_12_amt_b_));
            // Amount c requires code c.
            ValidateTrue(_12_code_c_.IsEmpty()
                      && !_12_amt_c_.IsEmpty()
                       , "A code must be entered if an amount is entered in its corresponding Box 12a, 12b, 12c, or 12d."
                       , nameof(_12_code_c_)
                       , nameof(_12_amt_c_));
            // Amount d requires code d.
            ValidateTrue(_12_code_d_.IsEmpty()
                      && !_12_amt_d_.IsEmpty()
                       , "A code must be entered if an amount is entered in its corresponding Box 12a, 12b, 12c, or 12d."
                       , nameof(_12_code_d_)
                       , nameof(_12_amt_d_));

            // Code FF carries its own cap of 12,800 in whichever slot it appears. Example: 12a =
            // FF with 12,800.01 raises the error, while 12,800.00 passes.
            ValidateTrue(_12_code_a_.IsEqual("FF")
                      && _12_amt_a_.IsGreaterThan(12800.00m)
                       , "The maximum amount in Box 12 cannot exceed $12,800 when code FF is selected."
                       , nameof(_12_code_a_)
                       , nameof(_12_amt_a_));
            // FF cap for slot b.
            ValidateTrue(_12_code_b_.IsEqual("FF")
                      && _12_amt_b_.IsGreaterThan(12800.00m)
                       , "The maximum amount in Box 12 cannot exceed $12,800 when code FF is selected."
                       , nameof(_12_code_b_)
                       , nameof(_12_amt_b_));
            // FF cap for slot c.
            ValidateTrue(_12_code_c_.IsEqual("FF")
                      && _12_amt_c_.IsGreaterThan(12800.00m)
                       , "The maximum amount in Box 12 cannot exceed $12,800 when code FF is selected."
                       , nameof(_12_code_c_)
                       , nameof(_12_amt_c_));
            // FF cap for slot d.
            ValidateTrue(_12_code_d_.IsEqual("FF")
                      && _12_amt_d_.IsGreaterThan(12800.00m)
                       , "The maximum amount in Box 12 cannot exceed $12,800 when code FF is selected."
                       , nameof(_12_code_d_)
                       , nameof(_12_amt_d_));

            // Direct state filing is allowed only for states in StateFilingList, checked with
            // IsSupportedState. A blank state is skipped here because the Direct-to-State
            // required-fields rule below reports it. The state list in the message is plain text,
            // so it has to be kept in step with StateFilingList by hand.
            ValidateTrue(State_filing_a_.IsTrue()
                     && !StatePayers_state_a1_.IsEmpty()
                     && !StatePayers_state_a1_.IsSupportedState(StateFilingList())
                      , "We do not support state filing for your selected state. Please remove 'TRUE' or update your state. We support the following states: AR, CO, DC, DE, GA, IA, ID, IL, KS, KY, LA, MD, ME, MI, MN, MO, MS, MT, NC, ND, NE, OK, PA, RI, SC, UT, VA, VT, WI."
                      , nameof(State_filing_a_)
                      , nameof(StatePayers_state_a1_));
            // Supported-state check for the second state slot.
            ValidateTrue(State_filing_b_.IsTrue()
                     && !StatePayers_state_b1_.IsEmpty()
                     && !StatePayers_state_b1_.IsSupportedState(StateFilingList())
                      , "We do not support state filing for your selected state. Please remove 'TRUE' or update your state. We support the following states: AR, CO, DC, DE, GA, IA, ID, IL, KS, KY, LA, MD, ME, MI, MN, MO, MS, MT, NC, ND, NE, OK, PA, RI, SC, UT, VA, VT, WI."
                      , nameof(State_filing_b_)
                      , nameof(StatePayers_state_b1_));

            // Any filled state code must be a valid code according to IsValidState, whether or not
            // direct filing is on. This rule is separate from the narrower supported-filing list
            // above.
            ValidateTrue(!StatePayers_state_a1_.IsEmpty()
                      && !StatePayers_state_a1_.IsValidState()
                       , "Please enter a valid State Code."
                       , nameof(StatePayers_state_a1_));
            // State code validity for slot b.
            ValidateTrue(!StatePayers_state_b1_.IsEmpty()
                      && !StatePayers_state_b1_.IsValidState()
                       , "Please enter a valid State Code."
                       , nameof(StatePayers_state_b1_));

            // When filing directly with Virginia, Box 17 must be a positive amount; blank or
            // exactly zero fails. The state is matched with the anchored pattern ^(VA)$, so the
            // value must be exactly "VA".
            ValidateTrue(State_filing_a_.IsTrue()
                      && StatePayers_state_a1_.IsMatch("^(VA)$")
                      && (State_income_tax_a_.IsEmpty()
                       || State_income_tax_a_.IsEqual(Decimal.Zero))
                       , "Box 17 “State income tax” must be greater than 0 when filing directly with the state of Virginia."
                       , nameof(State_income_tax_a_)
                       , nameof(StatePayers_state_a1_)
                       , nameof(State_filing_a_));
            // Virginia Box 17 rule for the second state slot.
            ValidateTrue(State_filing_b_.IsTrue()
                      && StatePayers_state_b1_.IsMatch("^(VA)$")
                      && (State_income_tax_b_.IsEmpty()
                       || State_income_tax_b_.IsEqual(Decimal.Zero))
                       , "Box 17 “State income tax” must be greater than 0 when filing directly with the state of Virginia."
                       , nameof(State_income_tax_b_)
                       , nameof(StatePayers_state_b1_)
                       , nameof(State_filing_b_));

            // Control number is optional. When given, it must be 1 to 20 characters of letters,
            // digits, whitespace, "/" or "-". It may not start or end with whitespace, "/" or "-",
            // and may not contain two whitespace characters in a row. Examples: "AB-12/3" passes,
            // while " AB", "AB-" and "A  B" fail.
            ValidateTrue(!Control_number_.IsEmpty()
                      && !Control_number_.IsMatch(@"^(?!\s|/|-)(?!.*\s{2})[0-9A-Za-z\s/-]{1,20}(?<!\s|-|/)$")
                       , "Please enter a valid Control number in Box ‘Control number’.", nameof(Control_number_));

            // Box 4 must be zero when Boxes 3 and 7 are both zero. Example: Box 3 = 0, Box 7 = 0,
            // Box 4 = 50 raises the error. This covers the case the Box 4 versus Boxes 3 and 7
            // rule above skips.
            ValidateTrue(Social_security_wages_.IsZero() && Social_security_tips_.IsZero() &&
                         !Social_security_withheld_.IsZero()
                       , "Box 4 must be blank or zero if Box 3 and Box 7 are both blank or both zero."
                       , nameof(Social_security_tips_)
                       , nameof(Social_security_wages_)
                       , nameof(Social_security_withheld_));

            // Turning on direct filing for slot a makes four fields mandatory together: state,
            // employer state ID, state wages and state income tax. Any one of them left blank
            // raises a single message that lists all five related fields.
            ValidateTrue(State_filing_a_.IsTrue()
                      && (StatePayers_state_a1_.IsEmpty()
                       || Employers_state_ID_no_a_.IsEmpty()
                       || State_wages_tips_a_.IsEmpty()
                       || State_income_tax_a_.IsEmpty())
                       , "State, Employer’s state ID number, State wages, tips, etc. and State income tax cannot be blank for Direct-to-State filing. We support state filing for AR, CO, DC, DE, GA, IA, ID, IL, KS, KY, LA, MD, ME, MI, MN, MO, MS, MT, NC, ND, NE, OK, PA, RI, SC, UT, VA, VT, WI."
                       , nameof(State_filing_a_)
                       , nameof(StatePayers_state_a1_)
                       , nameof(Employers_state_ID_no_a_)
                       , nameof(State_wages_tips_a_)
                       , nameof(State_income_tax_a_));
            // Direct filing required fields for slot b.
            ValidateTrue(State_filing_b_.IsTrue()
                      && (StatePayers_state_b1_.IsEmpty()
                       || Employers_state_ID_no_b_.IsEmpty()
                       || State_wages_tips_b_.IsEmpty()
                       || State_income_tax_b_.IsEmpty())
                       , "State, Employer’s state ID number, State wages, tips, etc. and State income tax cannot be blank for Direct-to-State filing. We support state filing for AR, CO, DC, DE, GA, IA, ID, IL, KS, KY, LA, MD, ME, MI, MN, MO, MS, MT, NC, ND, NE, OK, PA, RI, SC, UT, VA, VT, WI."
                       , nameof(State_filing_b_)
                       , nameof(StatePayers_state_b1_)
                       , nameof(Employers_state_ID_no_b_)
                       , nameof(State_wages_tips_b_)
                       , nameof(State_income_tax_b_));

            // The two state slots may not name the same state. Both must be filled, so two blank
            // slots do not count as a match.
            ValidateTrue(!StatePayers_state_a1_.IsEmpty()
                      && !StatePayers_state_b1_.IsEmpty()
                      && StatePayers_state_a1_.IsEqual(StatePayers_state_b1_)
                       , "You cannot enter the same state twice."
                       , nameof(StatePayers_state_a1_)
                       , nameof(StatePayers_state_b1_));

            // Once Box 17 (state income tax) has a value, the same slot's state, employer state ID
            // and state wages must all be filled. This applies even without direct filing.
            ValidateTrue((StatePayers_state_a1_.IsEmpty()
                       || Employers_state_ID_no_a_.IsEmpty()
                       || State_wages_tips_a_.IsEmpty())
                      && !State_income_tax_a_.IsEmpty()
                       , "A value is required in Boxes 15 and 16 when Box 17 is filled out."
                       , nameof(StatePayers_state_a1_)
                       , nameof(Employers_state_ID_no_a_)
                       , nameof(State_wages_tips_a_)
                       , nameof(State_income_tax_a_));
            // Box 17 dependency rule for slot b.
            ValidateTrue((StatePayers_state_b1_.IsEmpty()
                       || Employers_state_ID_no_b_.IsEmpty()
                       || State_wages_tips_b_.IsEmpty())
                      && !State_income_tax_b_.IsEmpty()
                       , "A value is required in Boxes 15 and 16 when Box 17 is filled out."
                       , nameof(StatePayers_state_b1_)
                       , nameof(Employers_state_ID_no_b_)
                       , nameof(State_wages_tips_b_)
                       , nameof(State_income_tax_b_));

            // When both Box 16 and Box 17 have values, the state and the state ID must not both be
            // blank. This rule fires only when both are missing.
            ValidateTrue(!State_wages_tips_a_.IsEmpty()
                      && !State_income_tax_a_.IsEmpty()
                      && (StatePayers_state_a1_.IsEmpty()
                       && Employers_state_ID_no_a_.IsEmpty())
                        , "A value is required in Boxes 15 State and 15 Employer’s state ID number when Boxes 16 and 17 are filled out."
                        , nameof(StatePayers_state_a1_)
                        , nameof(Employers_state_ID_no_a_)
                        , nameof(State_wages_tips_a_)
                        , nameof(State_income_tax_a_));
            // Box 16/17 rule for slot b.
            ValidateTrue(!State_wages_tips_b_.IsEmpty()
                      && !State_income_tax_b_.IsEmpty()
                      && (StatePayers_state_b1_.IsEmpty()
                       && Employers_state_ID_no_b_.IsEmpty())
                        , "A value is required in Boxes 15 State and 15 Employer’s state ID number when Boxes 16 and 17 are filled out."
                        , nameof(StatePayers_state_b1_)
                        , nameof(Employers_state_ID_no_b_)
                        , nameof(State_wages_tips_b_)
                        , nameof(State_income_tax_b_));

                        //Arkansas
                        ValidateTrue(State_filing_a_.IsTrue()
                               && StatePayers_state_a1_.IsMatch("^(AR)$")
                               && !Employers_state_ID_no_a_.IsMatch("^[0-9]{8}[w|W][h|H][w|W]$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Each per-state ID rule runs only when direct filing is on for that slot
                        // and the slot's state is exactly the given code. For any other state, no
                        // ID format check applies. This is the slot b Arkansas rule, matching the
                        // slot a one above: eight digits followed by WHW in either letter case,
                        // such as 12345678WHW.
                        ValidateTrue(State_filing_b_.IsTrue()
                               && StatePayers_state_b1_.IsMatch("^(AR)$")
                               && !Employers_state_ID_no_b_.IsMatch("^[0-9]{8}[w|W][h|H][w|W]$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //D.C.
                        ValidateTrue(State_filing_a_.IsTrue()
                               && StatePayers_state_a1_.IsMatch("^(DC)$")
                               && !Employers_state_ID_no_a_.IsMatch(@"^(300|305)[0-9]{9}$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // D.C. IDs, in both slots, are twelve digits starting with 300 or 305,
                        // such as 300123456789. A value starting with 301 fails.
                        ValidateTrue(State_filing_b_.IsTrue()
                               && StatePayers_state_b1_.IsMatch("^(DC)$")
                               && !Employers_state_ID_no_b_.IsMatch(@"^(300|305)[0-9]{9}$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Delaware
                        ValidateTrue(State_filing_a_.IsTrue()
                        && StatePayers_state_a1_.IsMatch("^(DE)$")
                        && !Employers_state_ID_no_a_.IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|12-3456789|98-7654321|00-0000000|11-1111111|22-2222222|33-3333333|44-4444444|55-5555555|66-6666666|77-7777777|88-8888888|99-9999999)([0-9]{2}-[0-9]{7})$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // The Delaware format is NN-NNNNNNN. The negative lookahead rejects the
                        // listed two-digit prefixes, such as 00, 07 and 89, and the listed
                        // sequence or repeated-digit IDs. Example: 51-1234567 passes, while
                        // 07-1234567 and 11-1111111 fail.
                        ValidateTrue(State_filing_b_.IsTrue()
                          && StatePayers_state_b1_.IsMatch("^(DE)$")
                          && !Employers_state_ID_no_b_.IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|12-3456789|98-7654321|00-0000000|11-1111111|22-2222222|33-3333333|44-4444444|55-5555555|66-6666666|77-7777777|88-8888888|99-9999999)([0-9]{2}-[0-9]{7})$")
                   , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Idaho
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(ID)$")
                            && !Employers_state_ID_no_a_.IsMatch(@"^(?!123456789|987654321|000000000|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)([0-9]{9})$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Idaho IDs, in both slots, are exactly nine digits, excluding 123456789,
                        // 987654321 and the single repeated-digit forms. Example: 512345678
                        // passes, while 000000000 fails.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(ID)$")
                            && !Employers_state_ID_no_b_.IsMatch(@"^(?!123456789|987654321|000000000|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)([0-9]{9})$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Georgia
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(GA)$")
                            && !Employers_state_ID_no_a_.IsMatch(@"^[0-9]{7}[A-Za-z]{2}$")
                             , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Georgia IDs are seven digits followed by two letters, such as 1234567AB.
                        // The letters may be either case.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(GA)$")
                            && !Employers_state_ID_no_b_.IsMatch(@"^[0-9]{7}[A-Za-z]{2}$")
                             , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Illinois
                        ValidateTrue(State_filing_a_.IsTrue()
                           && StatePayers_state_a1_.IsMatch("^(IL)$")
                           && !Employers_state_ID_no_a_.IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|12-3456789|98-7654321|00-0000000|11-1111111|22-2222222|33-3333333|44-4444444|55-5555555|66-6666666|77-7777777|88-8888888|99-9999999)([0-9]{2}-[0-9]{7}-[0-9]{3})$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Illinois uses an NN-NNNNNNN-NNN shape, with the same prefix and sequence
                        // exclusions as the Delaware pattern. Example: 51-1234567-001 passes,
                        // while 51-1234567 without the suffix fails.
                        ValidateTrue(State_filing_b_.IsTrue()
                           && StatePayers_state_b1_.IsMatch("^(IL)$")
                           && !Employers_state_ID_no_b_.IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|12-3456789|98-7654321|00-0000000|11-1111111|22-2222222|33-3333333|44-4444444|55-5555555|66-6666666|77-7777777|88-8888888|99-9999999)([0-9]{2}-[0-9]{7}-[0-9]{3})$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Kansas
                        ValidateTrue(!StatePayers_state_a1_.IsEmpty()
                                  && StatePayers_state_a1_
                                    .IsEqual("KS")
                                  && State_filing_a_.IsTrue()
                                  && !Employers_state_ID_no_a_!
                                      .IsMatch("^(036-)(?!00|07|08|09|17|18|19|28|29|49|69|70" +
                                               "|78|79|89|123456789|987654321|000000000|111111" +
                                               "111|222222222|333333333|444444444|555555555|66" +
                                               "6666666|777777777|888888888|999999999)[0-9]{9}" +
                                               "[Ff]-(01|02|03){1}$")
                                  && !Employers_state_ID_no_a_.IsMatch("^(11-)[0-9]{4}-[A-Za-z]{1}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(Employers_state_ID_no_a_), nameof(State_filing_a_));
                        // Kansas accepts two shapes. The first is 036-, then nine digits not
                        // starting with an excluded prefix or sequence, then F or f, a hyphen and
                        // 01, 02 or 03, such as 036-512345678F-01. The second is 11-, four digits,
                        // a hyphen and one letter, such as 11-1234-A. The ID fails only when it
                        // matches neither. Unlike the other states, the state is compared with
                        // IsEqual and must also be non-empty.
                        ValidateTrue(!StatePayers_state_b1_.IsEmpty()
                                  && StatePayers_state_b1_.IsEqual("KS")
                                  && State_filing_b_.IsTrue()
                                  && !Employers_state_ID_no_b_
                                       .IsMatch("^(036-)(?!00|07|08|09|17|18|19|28|29|49|69|70" +
                                                "|78|79|89|123456789|987654321|000000000|111111" +
                                                "111|222222222|333333333|444444444|555555555|66" +
                                                "6666666|777777777|888888888|999999999)[0-9]{9}" +
                                                "[Ff]-(01|02|03){1}$")
                                  && !Employers_state_ID_no_b_.IsMatch("^(11-)[0-9]{4}-[A-Za-z]{1}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(Employers_state_ID_no_b_), nameof(State_filing_b_));

                        //Louisiana
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(LA)$")
                            && !Employers_state_ID_no_a_.IsMatch("^(?!123456789|987654321|000000000|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)([0-9]{9})$")
                            && !Employers_state_ID_no_a_.IsMatch("^(?!1234567890|0987654321|0000000000|1111111111|2222222222|3333333333|4444444444|5555555555|6666666666|7777777777|8888888888|9999999999)([0-9]{10})$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Louisiana accepts nine or ten digits, excluding the listed sequences and
                        // repeated digits for each length. The rule fires only when the ID fits
                        // neither shape. Example: 5123456789 passes, while 12345 fails.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(LA)$")
                            && !Employers_state_ID_no_b_.IsMatch("^(?!123456789|987654321|000000000|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)([0-9]{9})$")
                            && !Employers_state_ID_no_b_.IsMatch("^(?!1234567890|0987654321|0000000000|1111111111|2222222222|3333333333|4444444444|5555555555|6666666666|7777777777|8888888888|9999999999)([0-9]{10})$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Maryland
                        ValidateTrue(State_filing_a_.IsTrue()
                        && StatePayers_state_a1_.IsMatch("^(MD)$")
                        && !Employers_state_ID_no_a_.IsMatch(@"^(?!12345678|87654321|1{8}|2{8}|3{8}|4{8}|5{8}|6{8}|7{8}|8{8}|9{8}|0{8})([0-9]{8})$")
                        , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Maryland IDs are exactly eight digits. The lookahead blocks 12345678,
                        // 87654321 and eight copies of one digit, written compactly as 1{8} and so
                        // on.
                        ValidateTrue(State_filing_b_.IsTrue()
                        && StatePayers_state_b1_.IsMatch("^(MD)$")
                        && !Employers_state_ID_no_b_.IsMatch(@"^(?!12345678|87654321|1{8}|2{8}|3{8}|4{8}|5{8}|6{8}|7{8}|8{8}|9{8}|0{8})([0-9]{8})$")
                        , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Maine
                        ValidateTrue(State_filing_a_.IsTrue()
                          && StatePayers_state_a1_.IsMatch("^(ME)$")
                          && !Employers_state_ID_no_a_.IsMatch(@"^(?!1234-5678|8765-4321|0000-0000|1111-1111|2222-2222|3333-3333|4444-4444|5555-5555|6666-6666|7777-7777|8888-8888|9999-9999)([0-9]{4}-[0-9]{4})$")
                        , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Maine uses NNNN-NNNN, excluding the listed sequences and repeated-digit
                        // forms. Example: 5123-4567 passes, while 1111-1111 fails.
                        ValidateTrue(State_filing_b_.IsTrue()
                          && StatePayers_state_b1_.IsMatch("^(ME)$")
                          && !Employers_state_ID_no_b_.IsMatch(@"^(?!1234-5678|8765-4321|0000-0000|1111-1111|2222-2222|3333-3333|4444-4444|5555-5555|6666-6666|7777-7777|8888-8888|9999-9999)([0-9]{4}-[0-9]{4})$")
                          , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Michigan
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(MI)$")
                            && !Employers_state_ID_no_a_
                                .IsMatch(
                                    "^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|" +
                                    "123456789|987654321|111111111|222222222|333333333" +
                                    "|444444444|555555555|666666666|777777777|888888888|999999999)([0-9]{9})$")
                            && !Employers_state_ID_no_a_
                                .IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|12-3456789|98-7654321|00-0000000|11-1111111|22-2222222|33-3333333|44-4444444|55-5555555|66-6666666|77-7777777|88-8888888|99-9999999)([0-9]{2}-[0-9]{7})$")
                            && !Employers_state_ID_no_a_
                                .IsMatch(@"^(?!000|666|123-45-6789|000-00-0000|111-11-1111|222-22-2222|333-33-3333|444-44-4444|555-55-5555|666-66-6666|777-77-7777|888-88-8888|999-99-9999|987-65-4321|[0-9]{3}-[0-9]" +
                                         "{2}-0000)([0-9]{3}-[0-9]{2}-[0-9]{4})$")
                       , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Michigan accepts any of three shapes. The first is nine digits with
                        // prefix and sequence exclusions. The second is NN-NNNNNNN with the same
                        // exclusions as the EIN pattern. The third is NNN-NN-NNNN, which may not
                        // start with 000 or 666, end in -0000 or be a listed sequence. Example:
                        // 512-34-5678 passes, while 512-34-0000 fails all three.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(MI)$")
                            && !Employers_state_ID_no_b_
                                .IsMatch(
                                    "^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|123456789" +
                                    "|987654321|111111111|222222222|333333333|444444444|555555555" +
                                    "|666666666|777777777|888888888|999999999)([0-9]{9})$")
                            && !Employers_state_ID_no_b_
                                .IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|12-3456789|98-7654321|00-0000000|11-1111111|22-2222222|33-3333333|44-4444444|55-5555555|66-6666666|77-7777777|88-8888888|99-9999999)([0-9]{2}-[0-9]{7})$")
                            && !Employers_state_ID_no_b_
                                .IsMatch(@"^(?!000|666|123-45-6789|000-00-0000|111-11-1111|222-22-2222|333-33-3333|444-44-4444|555-55-5555|666-66-6666|777-77-7777|888-88-8888|999-99-9999|987-65-4321|[0-9]{3}-[0-9]{2}-0000)([0-9]{3}-[0-9]{2}-[0-9]{4})$")
                       , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Minnesota
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(MN)$")
                            && !Employers_state_ID_no_a_
                                .IsMatch(
                                    "^(?!1234567|0000000|1111111|" +
                                    "2222222|3333333|4444444|5" +
                                    "555555|6666666|7777777|888" +
                                    "8888|9999999)([0-9]{7})$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Minnesota IDs are exactly seven digits, excluding 1234567 and repeated
                        // single digits. The pattern string is split across several literals, and
                        // the pieces join into the same pattern as the slot a rule.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(MN)$")
                            && !Employers_state_ID_no_b_
                                .IsMatch(
                                    "^(?!1234567|0000000|1111111|2222" +
                                    "222|3333333|4444444|5555555|66666" +
                                    "66|7777777|8888888|9999999)([0-9]" +
                                    "{7})$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Missouri
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(MO)$")
                            && !Employers_state_ID_no_a_.IsMatch(@"^(?!12345678|87654321|1{8}|2{8}|3{8}|4{8}|5{8}|6{8}|7{8}|8{8}|9{8}|0{8})([0-9]{8})$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Missouri uses the same eight-digit pattern as Maryland, including the
                        // same sequence and repeated-digit exclusions.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(MO)$")
                            && !Employers_state_ID_no_b_.IsMatch(@"^(?!12345678|87654321|1{8}|2{8}|3{8}|4{8}|5{8}|6{8}|7{8}|8{8}|9{8}|0{8})([0-9]{8})$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //North Carolina
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(NC)$")
                            && !Employers_state_ID_no_a_.IsMatch(@"^[0-9]{9}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // North Carolina accepts any nine digits, with no sequence or prefix
                        // exclusions. This makes it the loosest numeric check in this group.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(NC)$")
                            && !Employers_state_ID_no_b_.IsMatch(@"^[0-9]{9}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //North Dakota
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(ND)$")
                            && !Employers_state_ID_no_a_.IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|123456789|987654321|000000000|111111111|222222222|333333333|444444444" +
                                                                 "|555555555|666666666|777777777|888888888|999999999)[0-9]{9}(0)[1-9]{1}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // North Dakota IDs are eleven digits: nine digits, then a literal 0, then
                        // a digit from 1 to 9. The lookahead applies the EIN-style prefix and
                        // sequence exclusions to the start. Example: 51234567801 passes, while
                        // 51234567800 fails because the last digit must be 1 to 9.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(ND)$")
                            && !Employers_state_ID_no_b_.IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|123456789|987654321|000000000|111111111|222222222|333333333|444444444" +
                                                                 "|555555555|666666666|777777777|888888888|999999999)[0-9]{9}(0)[1-9]{1}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Oklahoma
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(OK)$")
                            && !Employers_state_ID_no_a_.IsMatch(@"^(?i)(wth)-[0-9]{8}-[0-9]{2}$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Oklahoma IDs are WTH-, eight digits, a hyphen and two digits. The inline
                        // (?i) makes the letters case-insensitive, so wth-12345678-01 also passes.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(OK)$")
                            && !Employers_state_ID_no_b_.IsMatch(@"^(?i)(wth)-[0-9]{8}-[0-9]{2}$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Pennsylvania
                        ValidateTrue(State_filing_a_.IsTrue()
                          && StatePayers_state_a1_.IsMatch(@"^(PA)$")
                          && !Employers_state_ID_no_a_.IsMatch(@"^(?!12345678|87654321|1{8}|2{8}|3{8}|4{8}|5{8}|6{8}|7{8}|8{8}|9{8}|0{8})([0-9]{8})$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Pennsylvania uses the same eight-digit pattern as Maryland and Missouri.
                        ValidateTrue(State_filing_b_.IsTrue()
                          && StatePayers_state_b1_.IsMatch(@"^(PA)$")
                          && !Employers_state_ID_no_b_.IsMatch(@"^(?!12345678|87654321|1{8}|2{8}|3{8}|4{8}|5{8}|6{8}|7{8}|8{8}|9{8}|0{8})([0-9]{8})$")
                     , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //South Carolina
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(SC)$")
                            && (!Employers_state_ID_no_a_.IsMatch("^(?!123456789|000000000|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)[0-9]{9}$")
                             || Employers_state_ID_no_a_.IsEqual(Employer_ID_number_?.Replace("-",""))
                             )
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // South Carolina needs nine digits outside the listed sequences, and the
                        // ID must also differ from the EIN once hyphens are stripped from the EIN.
                        // Example: with EIN 51-2345678, a state ID of 512345678 fails, while
                        // 598765432 passes.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(SC)$")
                            && (!Employers_state_ID_no_b_.IsMatch("^(?!123456789|000000000|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)[0-9]{9}$")
                             || Employers_state_ID_no_b_.IsEqual(Employer_ID_number_?.Replace("-", ""))
                            )
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Virginia
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch(@"^(VA)$")
                            && !Employers_state_ID_no_a_.IsMatch(@"^(30)-(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|123456789|987654321|000000000|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)[0-9]{9}[Ff]-[0-9]{3}$")
                            && !Employers_state_ID_no_a_.IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|12-3456789|98-7654321|00-0000000|11-1111111|22-2222222|33-3333333|44-4444444|55" +
                                                                 "-5555555|66-6666666|77-7777777|88-8888888|99-9999999)([0-9]{2}-[0-9]{7})$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Virginia accepts either 30-, nine digits, F and a hyphen with three
                        // digits, such as 30-512345678F-001, or the NN-NNNNNNN EIN shape. The ID
                        // fails only when it matches neither shape. Slot a and slot b carry the
                        // same patterns, split across string literals at different points.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch(@"^(VA)$")
                            && !Employers_state_ID_no_b_.IsMatch(@"^(30)-(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|123456789|987654321|000000000|111111111|222222222|333333333|444444444|555555555|666666666" +
                                                                 "|777777777|888888888|999999999)[0-9]{9}[Ff]-[0-9]{3}$")
                            && !Employers_state_ID_no_b_.IsMatch(@"^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|12-3456789|98-7654321|00-0000000|11-1111111|22-2222222|33-3333333|44-4444444|55-5555555" +
                                                                 "|66-6666666|77-7777777|88-8888888|99-9999999)([0-9]{2}-[0-9]{7})$")
                      , "Please enter a valid Employer’s state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Vermont
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(VT)$")
                            && !Employers_state_ID_no_a_.IsMatch("^(?i)(WHT)[0-9]{8}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Vermont IDs are WHT followed by eight digits, case-insensitive via (?i).
                        // Example: wht12345678 passes.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(VT)$")
                            && !Employers_state_ID_no_b_.IsMatch(@"^(?i)(WHT)[0-9]{8}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Wisconsin
                        ValidateTrue(State_filing_a_.IsTrue()
                          && StatePayers_state_a1_.IsMatch("^(WI)$")
                          && !Employers_state_ID_no_a_.IsMatch(@"^(036-)[0-9]{10}-[0-9]{2}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Wisconsin IDs are 036-, ten digits, a hyphen and two digits, such as
                        // 036-1234567890-01. There are no sequence exclusions.
                        ValidateTrue(State_filing_b_.IsTrue()
                          && StatePayers_state_b1_.IsMatch("^(WI)$")
                          && !Employers_state_ID_no_b_.IsMatch(@"^(036-)[0-9]{10}-[0-9]{2}$")
                      , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Colorado
                        ValidateTrue(State_filing_a_.IsTrue()
                        && StatePayers_state_a1_.IsMatch("^(CO)$")
                        && !Employers_state_ID_no_a_.IsMatch(@"^(?!12345678|87654321|00000000|11111111|22222222|33333333|44444444|55555555|66666666|77777777|88888888|99999999)([0-9]{8})$")
                        , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Colorado IDs are eight digits, excluding 12345678, 87654321 and repeated
                        // single digits.
                        ValidateTrue(State_filing_b_.IsTrue()
                        && StatePayers_state_b1_.IsMatch("^(CO)$")
                        && !Employers_state_ID_no_b_.IsMatch(@"^(?!12345678|87654321|00000000|11111111|22222222|33333333|44444444|55555555|66666666|77777777|88888888|99999999)([0-9]{8})$")
                        , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        // Iowa
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(IA)$")
                            && ((Employer_ID_number_?.Replace("-", "")).IsEqual(Employers_state_ID_no_a_?.Replace("-","")) ||
                            (!Employers_state_ID_no_a_.IsMatch(@"^(?!123456789|987654321|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)([0-9]{9})$")
                            && !Employers_state_ID_no_a_.IsMatch("^(?!111111111111|222222222222|333333333333|444444444444|555555555555|666666666666|777777777777|888888888888|999999999999)([0-9]{12})$")))
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Iowa accepts an ID that equals the EIN once hyphens are stripped from
                        // both sides. Otherwise the ID must be nine or twelve digits outside the
                        // listed repeats. Example: EIN 51-2345678 with state ID 512345678 passes
                        // through the first branch. An eight-digit ID that differs from the EIN
                        // fails.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(IA)$")
                            && ((Employer_ID_number_?.Replace("-", "")).IsEqual(Employers_state_ID_no_b_?.Replace("-", "")) ||
                            (!Employers_state_ID_no_b_.IsMatch(@"^(?!123456789|987654321|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)([0-9]{9})$")
                            && !Employers_state_ID_no_b_.IsMatch("^(?!111111111111|222222222222|333333333333|444444444444|555555555555|666666666666|777777777777|888888888888|999999999999)([0-9]{12})$")))
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Kentucky
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(KY)$")
                            && !Employers_state_ID_no_a_.IsMatch("^(?!123456|654321|000000|111111|222222|333333|444444|555555|666666|777777|888888|999999)([0-9]{6})$")
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Kentucky IDs are exactly six digits, excluding 123456, 654321 and
                        // repeated single digits.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(KY)$")
                            && !Employers_state_ID_no_b_.IsMatch("^(?!123456|654321|000000|111111|222222|333333|444444|555555|666666|777777|888888|999999)([0-9]{6})$")
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Mississippi
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(MS)$")
                            && !Employers_state_ID_no_a_.IsMatch("^(?!1234-5678|0000-0000|1111-1111|2222-2222|3333-3333|4444-4444|5555-5555|6666-6666|7777-7777|8888-8888|9999-9999)[0-9]{4}-[0-9]{4}$")
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Mississippi uses NNNN-NNNN, excluding 1234-5678 and the repeated-digit
                        // forms.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(MS)$")
                            && !Employers_state_ID_no_b_.IsMatch("^(?!1234-5678|0000-0000|1111-1111|2222-2222|3333-3333|4444-4444|5555-5555|6666-6666|7777-7777|8888-8888|9999-9999)[0-9]{4}-[0-9]{4}$")
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Montana
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(MT)$")
                            && !Employers_state_ID_no_a_.IsMatch("^(?!1234567|7654321|0000000|1111111|2222222|3333333|4444444|5555555|6666666|7777777|8888888|9999999)([0-9]{7}-[0-9]{3}-[Ww][Tt][Hh])$")
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Montana IDs are seven digits, three digits and WTH, separated by
                        // hyphens, with the letters in either case. The seven-digit start may not
                        // be a listed sequence. Example: 5123456-001-WTH passes.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(MT)$")
                            && !Employers_state_ID_no_b_.IsMatch("^(?!1234567|7654321|0000000|1111111|2222222|3333333|4444444|5555555|6666666|7777777|8888888|9999999)([0-9]{7}-[0-9]{3}-[Ww][Tt][Hh])$")
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Rhode Island
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(RI)$")
                            && !Employers_state_ID_no_a_.IsMatch("^((000[0-9]{7})|(0000[0-9]{6}))$")
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Rhode Island IDs are ten digits beginning with 000. The 0000 alternative
                        // is already covered by the 000 form, so both describe ten digits with
                        // that prefix. Example: 0001234567 passes, while 1234567890 fails.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(RI)$")
                            && !Employers_state_ID_no_b_.IsMatch("^((000[0-9]{7})|(0000[0-9]{6}))$")
                            , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Utah
                        ValidateTrue(State_filing_a_.IsTrue()
                            && StatePayers_state_a1_.IsMatch("^(UT)$")
                            && !Employers_state_ID_no_a_.IsMatch("^[0-9]{11}[w|W][t|T][h|H]$")
                        , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Utah IDs are eleven digits followed by WTH in either case, such as
                        // 12345678901WTH.
                        ValidateTrue(State_filing_b_.IsTrue()
                            && StatePayers_state_b1_.IsMatch("^(UT)$")
                            && !Employers_state_ID_no_b_.IsMatch("^[0-9]{11}[w|W][t|T][h|H]$")
                        , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        // EIN GENERAL
                        ValidateTrue(!Employer_ID_number_.IsEmpty()
                                  && !Employer_ID_number_.IsMatch("^(?!00|07|08|09|17|18|19|28|29|49|69|70|78|79|89|12-3456789|98-7654321|00-0000000|11-1111111|22-2222222|33-3333333|44-4444444|55-5555555|66-6666666|77-7777777|88-8888888|99-9999999)([0-9]{2}-[0-9]{7})$")
                         , "Box 'Employer identification number (EIN)' must be a valid EIN.", nameof(Employer_ID_number_));
                        //COLORADO BOX 15
                        ValidateTrue(State_filing_a_.IsTrue()
                                  && StatePayers_state_a1_.IsMatch("^(CO)$")
                                  && !Employers_state_ID_no_a_.IsMatch("^(?!12345678|87654321|00000000|11111111|22222222|33333333|44444444|55555555|66666666|77777777|88888888|99999999)([0-9]{8})$")
                        , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        ValidateTrue(State_filing_b_.IsTrue()
                                  && StatePayers_state_b1_.IsMatch("^(CO)$")
                                  && !Employers_state_ID_no_b_.IsMatch("^(?!12345678|87654321|00000000|11111111|22222222|33333333|44444444|55555555|66666666|77777777|88888888|99999999)([0-9]{8})$")
                        , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));
                        //KENTUCKY BOX 15
                        ValidateTrue(State_filing_a_.IsTrue()
                                  && StatePayers_state_a1_.IsMatch("^(KY)$")
                                  && !Employers_state_ID_no_a_.IsMatch("^(?!123456|654321|000000|111111|222222|333333|444444|555555|666666|777777|888888|999999)([0-9]{6})$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        ValidateTrue(State_filing_b_.IsTrue()
                                  && StatePayers_state_b1_.IsMatch("^(KY)$")
                                  && !Employers_state_ID_no_b_.IsMatch("^(?!123456|654321|000000|111111|222222|333333|444444|555555|666666|777777|888888|999999)([0-9]{6})$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));
                        //MISSISSIPPI BOX 15
                        ValidateTrue(State_filing_a_.IsTrue()
                                  && StatePayers_state_a1_.IsMatch("^(MS)$")
                                  && !Employers_state_ID_no_a_.IsMatch("^(?!1234-5678|0000-0000|1111-1111|2222-2222|3333-3333|4444-4444|5555-5555|6666-6666|7777-7777|8888-8888|9999-9999)[0-9]{4}-[0-9]{4}$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        ValidateTrue(State_filing_b_.IsTrue()
                                  && StatePayers_state_b1_.IsMatch("^(MS)$")
                                  && !Employers_state_ID_no_b_.IsMatch("^(?!1234-5678|0000-0000|1111-1111|2222-2222|3333-3333|4444-4444|5555-5555|6666-6666|7777-7777|8888-8888|9999-9999)[0-9]{4}-[0-9]{4}$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));
                        //MONTANA BOX 15
                        ValidateTrue(State_filing_a_.IsTrue()
                                  && StatePayers_state_a1_.IsMatch("^(MT)$")
                                  && !Employers_state_ID_no_a_.IsMatch("^(?!1234567|7654321|0000000|1111111|2222222|3333333|4444444|5555555|6666666|7777777|8888888|9999999)([0-9]{7}-[0-9]{3}-[Ww][Tt][Hh])$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        ValidateTrue(State_filing_b_.IsTrue()
                                  && StatePayers_state_b1_.IsMatch("^(MT)$")
                                  && !Employers_state_ID_no_b_.IsMatch("^(?!1234567|7654321|0000000|1111111|2222222|3333333|4444444|5555555|6666666|7777777|8888888|9999999)([0-9]{7}-[0-9]{3}-[Ww][Tt][Hh])$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));
                        //RHODE ISLAND BOX 15
                        ValidateTrue(State_filing_a_.IsTrue()
                                  && StatePayers_state_a1_.IsMatch("^(RI)$")
                                  && !Employers_state_ID_no_a_.IsMatch("^((000[0-9]{7})|(0000[0-9]{6}))$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        ValidateTrue(State_filing_b_.IsTrue()
                                  && StatePayers_state_b1_.IsMatch("^(RI)$")
                                  && !Employers_state_ID_no_b_.IsMatch("^((000[0-9]{7})|(0000[0-9]{6}))$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));
                        //UTAH BOX 15
                        ValidateTrue(State_filing_a_.IsTrue()
                                  && StatePayers_state_a1_.IsMatch("^(UT)$")
                                  && !Employers_state_ID_no_a_.IsMatch("^[0-9]{11}[w|W][t|T][h|H]$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        ValidateTrue(State_filing_b_.IsTrue()
                                  && StatePayers_state_b1_.IsMatch("^(UT)$")
                                  && !Employers_state_ID_no_b_.IsMatch("^[0-9]{11}[w|W][t|T][h|H]$")
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));
                        //IOWA BOX 15
                        ValidateTrue(State_filing_a_.IsTrue()
                                  && StatePayers_state_a1_.IsMatch("^(IA)$")
                                  && ((Employer_ID_number_?.Replace("-", "")).IsEqual(Employers_state_ID_no_a_?.Replace("-", "")) ||
                                      (!Employers_state_ID_no_a_.IsMatch(@"^(?!123456789|987654321|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)([0-9]{9})$")
                                       && !Employers_state_ID_no_a_.IsMatch("^(?!111111111111|222222222222|333333333333|444444444444|555555555555|666666666666|777777777777|888888888888|999999999999)([0-9]{12})$")))
                        , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        ValidateTrue(State_filing_b_.IsTrue()
                                  && StatePayers_state_b1_.IsMatch("^(IA)$")
                                  && ((Employer_ID_number_?.Replace("-", "")).IsEqual(Employers_state_ID_no_b_?.Replace("-", "")) ||
                                      (!Employers_state_ID_no_b_.IsMatch(@"^(?!123456789|987654321|111111111|222222222|333333333|444444444|555555555|666666666|777777777|888888888|999999999)([0-9]{9})$")
                                       && !Employers_state_ID_no_b_.IsMatch("^(?!111111111111|222222222222|333333333333|444444444444|555555555555|666666666666|777777777777|888888888888|999999999999)([0-9]{12})$")))
                        , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));
                        //NEBRASKA BOX 15
                        ValidateTrue(State_filing_a_.IsTrue()
                                  && StatePayers_state_a1_.IsMatch("^(NE)$")
                                  && (!Employers_state_ID_no_a_.IsMatch("^(?!000)([0-9]{3})$")
                                   && !Employers_state_ID_no_a_.IsMatch("^(?!0000)([0-9]{4})$")
                                   && !Employers_state_ID_no_a_.IsMatch("^(?!00000)([0-9]{5})$")
                                   && !Employers_state_ID_no_a_.IsMatch("^(?!000000)([0-9]{6})$")
                                   && !Employers_state_ID_no_a_.IsMatch("^(?!0000000)([0-9]{7})$")
                                   && !Employers_state_ID_no_a_.IsMatch("^(?!00000000)([0-9]{8})$")
                                   && !Employers_state_ID_no_a_.IsMatch("^(?!000000000)([0-9]{9})$"))
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_a_), nameof(Employers_state_ID_no_a_));
                        // Nebraska accepts three to nine digits, except a string made only of
                        // zeros. Each IsMatch covers one length and rejects only that length's
                        // all-zero form. The rule fires when the ID fits none of the lengths.
                        // Example: 0012 passes, while 000 and 1234567890 (ten digits) fail.
                        ValidateTrue(State_filing_b_.IsTrue()
                                  && StatePayers_state_b1_.IsMatch("^(NE)$")
                                  && (!Employers_state_ID_no_b_.IsMatch("^(?!000)([0-9]{3})$")
                                   && !Employers_state_ID_no_b_.IsMatch("^(?!0000)([0-9]{4})$")
                                   && !Employers_state_ID_no_b_.IsMatch("^(?!00000)([0-9]{5})$")
                                   && !Employers_state_ID_no_b_.IsMatch("^(?!000000)([0-9]{6})$")
                                   && !Employers_state_ID_no_b_.IsMatch("^(?!0000000)([0-9]{7})$")
                                   && !Employers_state_ID_no_b_.IsMatch("^(?!00000000)([0-9]{8})$")
                                   && !Employers_state_ID_no_b_.IsMatch("^(?!000000000)([0-9]{9})$"))
                                  , "Please enter a valid Employer's state ID number in Box 15.", nameof(State_filing_b_), nameof(Employers_state_ID_no_b_));

                        //Canadian Province


                        ValidateTrue(Employees_country_.IsMatch("CA")
                                  && !Employees_state_.IsEmpty()
                                  && !Employees_state_.IsMatch("^(AB|BC|MB|NB|NL|NS|NT|NU|ON|PE|QC|SK|YT)$")
                          , "Please enter a valid Canadian Province or Territory code in Employee Box 'State or province'.", nameof(Employees_state_));

                        //Kind of Payer
                        #region Kind of Payer

                        ValidateTrue(Kind_of_Payer_.IsEqual("Q")
                                  && (Social_security_wages_.IsEmpty()
                                   || Social_security_wages_.IsGreaterThan(Decimal.Zero))
                                   , "When “Q“ is entered in Box 'Kind of Payer', Box 3 'Social security wages' must be zero.",
                                    nameof(Social_security_wages_),
                                    nameof(Kind_of_Payer_));

                        // For a Q or X payer, Box 3 must be an explicit zero. The condition is
                        // true when the box is blank as well as when it is positive, so leaving it
                        // empty raises the error. Example: Kind of Payer X with Box 3 blank fails,
                        // while Box 3 = 0 passes.
                        ValidateTrue(Kind_of_Payer_.IsEqual("X")
                                  && (Social_security_wages_.IsEmpty()
                                   || Social_security_wages_.IsGreaterThan(Decimal.Zero))
                                   , "When “X“ is entered in Box 'Kind of Payer', Box 3 'Social security wages' must be zero.",
                                    nameof(Social_security_wages_),
                                    nameof(Kind_of_Payer_));

                        // A Q payer must enter zero in Box 4. As with Box 3, a blank value is an
                        // error.
                        ValidateTrue(Kind_of_Payer_.IsEqual("Q")
                                  && (Social_security_withheld_.IsEmpty()
                                   || Social_security_withheld_.IsGreaterThan(Decimal.Zero))
                                   , "When “Q“ is entered in Box 'Kind of Payer', Box 4 'Social security tax withheld' must be zero.",
                                    nameof(Social_security_withheld_),
                                    nameof(Kind_of_Payer_));
                        // An X payer must enter zero in Box 4.
                        ValidateTrue(Kind_of_Payer_.IsEqual("X")
                                  && (Social_security_withheld_.IsEmpty()
                                   || Social_security_withheld_.IsGreaterThan(Decimal.Zero))
                                   , "When “X“ is entered in Box 'Kind of Payer', Box 4 'Social security tax withheld' must be zero.",
                                    nameof(Social_security_withheld_),
                                    nameof(Kind_of_Payer_));

                        // Box 5 must be zero only for X payers. No matching Q rule exists for
                        // Boxes 5 and 6, so a Q payer may report Medicare amounts.
                        ValidateTrue(Kind_of_Payer_.IsEqual("X")
                                  && (Medicare_wages_tips_.IsEmpty()
                                   || Medicare_wages_tips_.IsGreaterThan(Decimal.Zero))
                                   , "When “X“ is entered in Box 'Kind of Payer', Box 5 'Medicare wages and tips' must be zero.",
                                    nameof(Medicare_wages_tips_),
                                    nameof(Kind_of_Payer_));

                        // An X payer must enter zero in Box 6, and blank is not accepted.
                        ValidateTrue(Kind_of_Payer_.IsEqual("X")
                                  && (Medicare_tax_withheld_.IsEmpty()
                                   || Medicare_tax_withheld_.IsGreaterThan(Decimal.Zero))
                                   , "When “X“ is entered in Box 'Kind of Payer', Box 6 'Medicare tax withheld' must be zero.",
                                    nameof(Medicare_tax_withheld_),
                                    nameof(Kind_of_Payer_));

                        // A Q payer must enter zero in Box 7.
                        ValidateTrue(Kind_of_Payer_.IsEqual("Q")
                                  && (Social_security_tips_.IsEmpty()
                                   || Social_security_tips_.IsGreaterThan(Decimal.Zero))
                                   , "When “Q“ is entered in Box 'Kind of Payer', Box 7 'Social security tips' must be zero.",
                                    nameof(Social_security_tips_),
                                    nameof(Kind_of_Payer_));
                        // An X payer must enter zero in Box 7. This completes the zero rules: Q
                        // covers Boxes 3, 4 and 7, and X covers Boxes 3 through 7.
                        ValidateTrue(Kind_of_Payer_.IsEqual("X")
                                  && (Social_security_tips_.IsEmpty()
                                   || Social_security_tips_.IsGreaterThan(Decimal.Zero))
                                   , "When “X“ is entered in Box 'Kind of Payer', Box 7 'Social security tips' must be zero.",
                                    nameof(Social_security_tips_),
                                    nameof(Kind_of_Payer_));

                        #endregion

                        //Envelope
                    #region ENVELOPE

                        ValidateTrue(Employers_contact_name_.IsEmpty()
                                  , "Employer contact name is required."
                                  , nameof(Employers_contact_name_));
                        // The contact name is capped at 27 characters. The length is checked only
                        // after the required check above has seen a value.
                        ValidateTrue(!Employers_contact_name_.IsEmpty()
                                    && Employers_contact_name_.Length > 27
                                  , "Employer contact name must be 27 characters or less.", nameof(Employers_contact_name_));
                        // The name must use only ASCII letters, digits, whitespace and the listed
                        // punctuation, and must not contain two spaces in a row. Example: "Jane
                        // Doe" (two spaces) and a name with an accented letter both fail, while
                        // "J. Doe-Smith" passes.
                        ValidateTrue(!Employers_contact_name_.IsEmpty()
                                    && (!Employers_contact_name_.IsMatch(@"^[a-zA-Z0-9~!@#$%\^&*()_+{}|:""<>?`\-=\[\]\\; '\,\.\/\s]+$")
                                     || Employers_contact_name_.Contains("  "))
                            , "Employer contact name may only contain letters, numbers, single spaces and special characters ~ ! @ # $ % ^ & * ( ) _ + { } | : \\\" < > ? ` - = [ ] \\\\ ; ' , . /", nameof(Employers_contact_name_));

                        // The payer email is required here. This method applies no format check to
                        // it.
                        ValidateTrue(Payer_email_.IsEmpty()
                        , "Employer Email is required."
                        , nameof(Payer_email_));
                    #endregion

        #endregion
    }
    #endregion
    #endregion
}
