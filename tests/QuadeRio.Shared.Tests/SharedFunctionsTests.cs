/*
 * Pins down what the shared helpers return: the fee arithmetic, phone digit normalisation,
 * currency formatting that ignores the current culture, and reading log records from string
 * arrays.
 */
using System;
using QuadeRio.Shared;
using Xunit;

namespace QuadeRio.Shared.Tests
{
    public class SharedFunctionsTests
    {
        [Fact]
        public void GetFee_IsPercentOfAmountPlusFixedFee_RoundedToCents()
        {
            // 0.029 × 100 = 2.90, plus the fixed 0.30, gives 3.20.
            Assert.Equal(3.20, SharedFunctions.GetFee(100, 0.30, 0.029));
        }

        [Fact]
        public void FormatPhoneNum_StripsFormatting_AndPrefixesOneOnlyToTenDigits()
        {
            Assert.Equal("15551234567", SharedFunctions.formatPhoneNum("(555) 123-4567"));
            // Formatting characters are dropped; the ten-digit number gains a leading 1, while the
            // twelve-digit one is kept as it is.
            Assert.Equal("442079460958", SharedFunctions.formatPhoneNum("+44 20 7946 0958"));
        }

        [Fact]
        public void FormatCur_IsEnUsWhateverTheCurrentCulture()
        {
            var saved = System.Globalization.CultureInfo.CurrentCulture;
            try
            {
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                Assert.Equal("$1,234.50", SharedFunctions.formatCur(1234.5));
            }
            finally
            {
                // Restoring the saved culture in finally keeps de-DE from leaking into other tests
                // that run on this thread.
                System.Globalization.CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void LogMessage_ReadsFieldsInOrder_AndRejectsAnUnreadableDate()
        {
            var log = new logMessage(new[] { "2026-12-13 10:15:00", "42", "Error", "PaymentService", "Declined", "/pay", "Submit" });

            Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 0), log.timestamp);
            Assert.Equal(new[] { "42", "Error", "PaymentService", "Declined", "/pay", "Submit" },
                new[] { log.EventID, log.Level, log.Logger, log.Message, log.Url, log.Action });
            // A timestamp that cannot be parsed makes the constructor throw FormatException.
            Assert.Throws<FormatException>(() => new logMessage(new[] { "not a date", "", "", "", "", "", "" }));
        }
    }
}
