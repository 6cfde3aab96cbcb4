/*
 * Parses a date string with Convert.ToDateTime under the current culture and rewrites it in one
 * fixed pattern per method. Output is formatted with the invariant culture, so separators and
 * month names do not vary by machine. The private fields only hold the last intermediate values.
 */
using System;
using System.Globalization;

namespace BulkEmail
{
    class Clsdateconversion
    {
        private string strday_month_year_format;
        private DateTime dtday_month_year_format;
        private string strdatechangedformat;
        private DateTime dtdate_to_be_changed;



        public string dateconversion(string strdateconversion)
        {
            // Text that cannot be parsed throws FormatException to the caller, and the day-month
            // order expected in the input follows the machine's culture settings.
            dtday_month_year_format = Convert.ToDateTime(strdateconversion);
            // Gives day, month and year joined by a comma and a space, with day and month as two
            // digits each.
            strday_month_year_format = dtday_month_year_format.ToString("dd, MM, yyyy", CultureInfo.InvariantCulture);           
            return strday_month_year_format;
        }
        public string dateconversion_yy_MM_dd(string strdateconversion)
        {
            dtdate_to_be_changed = Convert.ToDateTime(strdateconversion);
            // Puts the two-digit year first; under the invariant culture, "/" stays a literal
            // slash.
            strdatechangedformat = dtdate_to_be_changed.ToString("yy/MM/dd", CultureInfo.InvariantCulture);
            return strdatechangedformat;
        }
        public string dateconversion_M_d_yyyy(string strdateconversion)
        {
            dtdate_to_be_changed = Convert.ToDateTime(strdateconversion);
            strdatechangedformat = dtdate_to_be_changed.ToString("M/d/yyyy", CultureInfo.InvariantCulture);
            return strdatechangedformat;
        }
        public string dateconversion_M_d_yy(string strdateconversion)
        {
            dtdate_to_be_changed = Convert.ToDateTime(strdateconversion);
            strdatechangedformat = dtdate_to_be_changed.ToString("M/d/yy", CultureInfo.InvariantCulture);
            return strdatechangedformat;
        }

        public string dateconversion_MM_dd_yy(string strdateconversion)
        {
            dtdate_to_be_changed = Convert.ToDateTime(strdateconversion);
            strdatechangedformat = dtdate_to_be_changed.ToString("MM/dd/yy", CultureInfo.InvariantCulture);
            return strdatechangedformat;
        }


        public string dateconversion_MM_dd_yyyy(string strdateconversion)
        {
            dtdate_to_be_changed = Convert.ToDateTime(strdateconversion);
            strdatechangedformat = dtdate_to_be_changed.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            return strdatechangedformat;
        }
        public string dateconversion_yyyy_MM_dd(string strdateconversion) 
        {
            dtdate_to_be_changed = Convert.ToDateTime(strdateconversion);
            strdatechangedformat = dtdate_to_be_changed.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return strdatechangedformat;
        }
        public string dateconversion_dd_MMM_yy(string strdateconversion)
        {
            dtdate_to_be_changed = Convert.ToDateTime(strdateconversion);
            // Under the invariant culture, MMM gives the English three-letter month abbreviation.
            strdatechangedformat = dtdate_to_be_changed.ToString("dd-MMM-yy", CultureInfo.InvariantCulture);
            return strdatechangedformat;
        }
      

       
    }
}
