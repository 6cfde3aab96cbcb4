using System.Text.RegularExpressions;

namespace BulkEmail
{
    /// <summary>
    /// Checks a text against the pattern of one of the ValidationTypes.
    /// </summary>
    class RegExValidate
    {
        public static bool Process(ValidationTypes type, string strInput)
        {
            string strPattern;
            switch (type)
            {
                case ValidationTypes.PositiveDecimal: strPattern = @"^\d+(\.\d+)?$"; break;
                case ValidationTypes.Decimal: strPattern = @"^-?\d+(\.\d+)?$"; break;
                case ValidationTypes.PositiveNonDecimal: strPattern = @"^\d+$"; break;
                case ValidationTypes.NonDecimal: strPattern = @"^-?\d+$"; break;
                case ValidationTypes.DatesDDMMYYYY: strPattern = @"^(0?[1-9]|[12]\d|3[01])[-/.](0?[1-9]|1[0-2])[-/.]\d{4}$"; break;
                case ValidationTypes.DatesDDMMYY: strPattern = @"^(0?[1-9]|[12]\d|3[01])[-/.](0?[1-9]|1[0-2])[-/.]\d{2}$"; break;
                case ValidationTypes.DatesDD_MMM_YYYY: strPattern = @"^(0?[1-9]|[12]\d|3[01])-(?i:jan|feb|mar|apr|may|jun|jul|aug|sep|oct|nov|dec)-\d{4}$"; break;
                case ValidationTypes.Email: strPattern = @"^[\w!#$%&'*+/=?^`{|}~-]+(\.[\w!#$%&'*+/=?^`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$"; break;
                case ValidationTypes.IPAddress: strPattern = @"^((25[0-5]|2[0-4]\d|1?\d?\d)\.){3}(25[0-5]|2[0-4]\d|1?\d?\d)$"; break;
                case ValidationTypes.URL: strPattern = @"^(https?|ftp)://[^\s/$.?#][^\s]*$"; break;
                default: strPattern = @"^[A-Za-z0-9 ]*$"; break;
            }
            return strInput != null && Regex.IsMatch(strInput.Trim(), strPattern);
        }
    }
}
