using System.Text.RegularExpressions;

namespace BulkEmail
{
    /// <summary>
    /// Checks a text against the Email pattern, the only one of the ValidationTypes the code asks for; any other type is refused.
    /// </summary>
    class RegExValidate
    {
        public static bool Process(ValidationTypes type, string strInput)
        {
            string strPattern = @"^[\w!#$%&'*+/=?^`{|}~-]+(\.[\w!#$%&'*+/=?^`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$";
            return type == ValidationTypes.Email && strInput != null && Regex.IsMatch(strInput.Trim(), strPattern);
        }
    }
}
