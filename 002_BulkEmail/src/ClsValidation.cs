/*
 * Checks input strings for whole numbers, email form and a leading "+91" or "91", and adds or
 * strips "+91"; ValidationTypes names the check handed to RegExValidate.Process.
 */
using System;
using System.Text.RegularExpressions;

namespace BulkEmail
{
    namespace ExportImport
    {
        class ClsValidation
        {
            /// <summary>
            /// Shared result flag, reset at the start of each prefix check.
            /// </summary>
            bool status = false;
            public bool IsWholeNumber(string strNumber)
            {
                // True when no character falls outside 0-9, so "" counts as whole while "-5" and
                // "1.5" do not.
                Regex objNotWholePattern = new Regex("[^0-9]");
                return !objNotWholePattern.IsMatch(strNumber);
            }
            public bool isEmail(string inputEmail)
            {

                if (RegExValidate.Process(ValidationTypes.Email, inputEmail))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            public bool IsStartPlus91(string InputNo)
            {
                status = false;
                if (InputNo.StartsWith("+91"))
                {
                    status = true;
                }
                return status;
            }
            public bool IsStart91(string InputNo)
            {
                status = false;
                if (InputNo.StartsWith("91"))
                {
                    status = true;
                }
                return status;
            }
            public string AddPlus91(string InputNo)
            {
                // Prefixes without checking, e.g. "98765" becomes "+9198765".
                return InputNo.Insert(0, "+91");
            }
            public string RemovePlus91(string InputNo)
            {
                // Removes every "+91" in the text, not only a leading one.
                return InputNo.Replace("+91", "");
            }
            public string Remove91(string InputNo)
            {
                // A leading "91" is cut off by position, e.g. "919876" gives "9876".
                if (InputNo.StartsWith("91"))
                {
                    return InputNo.Substring(2);
                }
                return InputNo.Replace("91", "");
            }
        }

      
    }

    /// <summary>
    /// Kind of check handed to RegExValidate.Process; isEmail passes Email.
    /// </summary>
    public enum ValidationTypes
    {
        PositiveDecimal,
        Decimal,
        PositiveNonDecimal,
        NonDecimal,
        DatesDDMMYYYY,
        DatesDDMMYY,
        DatesDD_MMM_YYYY,
        Email,
        IPAddress,
        URL,
        Pure
    }
}
