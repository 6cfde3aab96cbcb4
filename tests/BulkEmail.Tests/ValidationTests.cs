/*
 * Checks the address and phone prefix rules of ClsValidation and the number runs of
 * ClsNumbergeneration, as plain objects with no forms or database.
 */
using BulkEmail;
using BulkEmail.ExportImport;
using Xunit;

namespace BulkEmail.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void EmailRuleAcceptsAddressesAndRefusesOtherText()
        {
            ClsValidation v = new ClsValidation();
            // Accepts a dotted local part with a multi-label domain; rejects a missing domain, an
            // embedded space and the empty string.
            Assert.True(v.isEmail("john.smith@mail.example.com"));
            Assert.False(v.isEmail("john.smith@"));
            Assert.False(v.isEmail("john smith@mail.example.com"));
            Assert.False(v.isEmail(""));
        }

        [Fact]
        public void IndianPrefixRulesAddAndRemoveTheCountryCode()
        {
            ClsValidation v = new ClsValidation();
            Assert.True(v.IsStartPlus91("+919812345678"));
            // IsStart91 does not match the "+91" form that IsStartPlus91 accepts.
            Assert.False(v.IsStart91("+919812345678"));
            Assert.Equal("+919812345678", v.AddPlus91("9812345678"));
            Assert.Equal("9812345678", v.RemovePlus91("+919812345678"));
            // RemovePlus91 strips "+91" and Remove91 strips a bare "91", each leaving the ten
            // digits.
            Assert.Equal("9812345678", v.Remove91("919812345678"));
        }

        [Fact]
        public void NumberGenerationCountsUpOrDownWithTheCountryCode()
        {
            ClsNumbergeneration gen = new ClsNumbergeneration();
            // "0012" counts up by 1 for three rows, its leading zeros kept, behind "+", country
            // code 44 and prefix 7: +4470012, +4470013, +4470014.
            System.Data.DataTable up = gen.GenerateNumbers("44", "7", "0012", "Increment", 1, 3, true);
            Assert.Equal(new[] { "+4470012", "+4470013", "+4470014" }, new[] { up.Rows[0][0], up.Rows[1][0], up.Rows[2][0] });
            // With no country code and false, no "+" is added: 98 then 100 counting down by 5
            // gives 98100, then 98095.
            System.Data.DataTable down = gen.GenerateNumbers("", "98", "100", "Decrement", 5, 2, false);
            Assert.Equal("98100", down.Rows[0]["Number"]);
            Assert.Equal("98095", down.Rows[1]["Number"]);
        }
    }
}
