/*
 * Checks the data-annotation rules on the shared form and record classes by running the framework
 * validator over instances and comparing the sorted error messages. Errors runs every attribute of
 * every property, so format and length rules report alongside Required ones. Billing fills the
 * email and postal code that each billing form needs, so a test sees only the errors its own
 * changes cause. Other tests call the AVS and GUID validators' static Validate methods directly
 * with a hand-built context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using GarlaTix.Shared.Models;
using QuadeRio.Shared;
using Xunit;

namespace QuadeRio.Shared.Tests
{
    public class FormValidationTests
    {
        private static string[] Errors(object form)
        {
            var results = new List<ValidationResult>();
            // Passing true checks all attributes, not only Required; the bool result is ignored
            // because callers compare the messages instead.
            Validator.TryValidateObject(form, new ValidationContext(form), results, true);
            // Sorting makes the expectations independent of the order in which properties and
            // attributes are checked, so tests list messages in this sorted order.
            return results.Select(r => r.ErrorMessage).OrderBy(m => m).ToArray();
        }

        private static BillingInfo Billing(string avsType)
        {
            // Email and postal code are set because they are required whatever the AVS type is, as
            // the last check of the AVS test shows.
            return new BillingInfo { AVSType = avsType, billToEmail = "pat@example.com", billToPostalCode = "30301" };
        }

        [Fact]
        public void PaymentForm_ReportsEachMistake()
        {
            Assert.Equal(new[] { "Please Enter a valid Payment Amount" }, Errors(new OrderInfo { PayAmount = 0 }));
            Assert.Empty(Errors(new OrderInfo { PayAmount = 12.5 }));

            var billing = Billing("Full");
            billing.billToFirstName = "Pat";
            billing.billToLastName = "Lee";
            billing.billToPhone = "555-123-4567";
            billing.billToAddress1 = "1 Main St";
            billing.billToCity = "Atlanta";
            billing.billToState = "GA";
            billing.billToCountry = "US";
            billing.billToEmail = "pat.example.com";
            // Every Full-mode field is filled, so the email without an at sign is the only error.
            Assert.Equal(new[] { "Please Enter a Valid Email" }, Errors(billing));

            var card = new CardInfo { cardType = "Visa", cardHolderName = "Pat Lee", cardNumber = "4111-1111-1111-1111", cardExpirationMonth = "12", cardExpirationYear = "2030", cardCVV = "123" };
            Assert.Empty(Errors(card));
            card.cardNumber = "4111 1111 1111 1112";
            card.cardCVV = "12345";
            // The changed card number and the five-digit CVV each add one message.
            Assert.Equal(new[] { "Please Enter a Valid CVV", "Please Enter Valid Credit Card" }, Errors(card));

            var ach = new ACHInfo { AccountType = "Checking", AccountNumber = "12345678901234567", RoutingNumber = "061000104", NameOnAccount = "Pat Lee" };
            Assert.Empty(Errors(ach));
            ach.AccountNumber = "12a456";
            ach.RoutingNumber = "0610001";
            // Letters in the account number and a seven-digit routing number each fail their own
            // format rule.
            Assert.Equal(new[] { "Please Enter a valid Account Number, numbers only", "Please Enter a valid Routing Number, must be 9 digits" }, Errors(ach));
        }

        [Fact]
        public void BillingInfo_AvsTypeDecidesWhichFieldsAreRequired()
        {
            // Full requires name, phone, address, city, state and country; Mini requires only the
            // address; None or a null AVS type requires none of them.
            Assert.Equal(new[] { "Address is required", "City is required", "Country is required", "First Name is Required",
                "Last Name is required", "Phone is required", "State / Region is required" }, Errors(Billing("Full")));
            Assert.Equal(new[] { "Address is required" }, Errors(Billing("Mini")));
            Assert.Empty(Errors(Billing("None")));
            Assert.Empty(Errors(Billing(null)));

            var blank = Billing("Mini");
            blank.billToAddress1 = "   ";
            // An address made only of spaces counts as missing.
            Assert.Equal(new[] { "Address is required" }, Errors(blank));
            // With AVS type None the email and postal code rules still apply.
            Assert.Equal(new[] { "Email is required", "Postal Code is required" }, Errors(new BillingInfo { AVSType = "None" }));
        }

        [Fact]
        public void AvsRules_WithoutAvsTypeProperty_CannotFindIt()
        {
            // ContactMessage has no AVSType property, which is the case both AVS validators report
            // on.
            var context = new ValidationContext(new ContactMessage()) { MemberName = "subject" };

            Assert.Equal("Could not find AVS Type", RequiredOnAVSFull.Validate("x", context).ErrorMessage);
            Assert.Equal("Could not find AVS Type", RequiredOnAVSFullMini.Validate("x", context).ErrorMessage);
        }

        [Fact]
        public void Merchant_NeedsRatesAgentAndExactPhoneForm()
        {
            var merchant = new Merchant
            {
                ShortName = "acme",
                Gateway = "Nuvei",
                PhoneNumber = "+1 (555) 123-4567",
                CreditRateUID = Guid.NewGuid(),
                ACHRateUID = Guid.NewGuid(),
                AgentUID = Guid.NewGuid()
            };
            Assert.Empty(Errors(merchant));

            merchant.PhoneNumber = "(555) 123-4567";
            merchant.ACHRateUID = Guid.Empty;
            merchant.AgentUID = Guid.Empty;
            merchant.ShortName = null;
            // Without the +1 prefix the phone fails. The empty GUIDs fail the rate and agent rules
            // while CreditRateUID still passes, and a null ShortName gets the framework's default
            // Required message built from its display name.
            Assert.Equal(new[] { "ACH Rate Required", "Agent Required", "Enter a valid Phone Number +1 (000) 000-0000",
                "The Short Name for use in URLs field is required." }, Errors(merchant));
        }

        [Fact]
        public void MerchantPartRecords_RejectMissingOrMalformedFields()
        {
            // Spaces in place of the parentheses and the dash fail the exact phone pattern.
            Assert.Equal(new[] { "Enter a valid Phone Number +1 (000) 000-0000" }, Errors(new MerchantPubInfo { PhoneNumber = "+1 555 123 4567" }));
            Assert.Equal(new[] { "Enter a Valid Email" }, Errors(new MerchantEmailContact { emailAddress = "billing" }));
            Assert.Equal(new[] { "The Nuvei Terminal ID field is required." }, Errors(new MerchantNuveiInfo { TerminalSecret = "s" }));
            Assert.Equal(new[] { "The sdkKey field is required." }, Errors(new MerchantBaseCommInfo { sdkUser = "u", sdkpass = "p" }));
        }

        [Fact]
        public void RequiredGuid_FailsOnEmptyNullOrBlank()
        {
            var context = new ValidationContext(new Merchant());

            // Guid.Empty, null and a whitespace string each fail; only a real GUID gives Success.
            Assert.NotEqual(ValidationResult.Success, RequiredGuid.Validate(Guid.Empty, context));
            Assert.NotEqual(ValidationResult.Success, RequiredGuid.Validate(null, context));
            Assert.NotEqual(ValidationResult.Success, RequiredGuid.Validate(" ", context));
            Assert.Equal(ValidationResult.Success, RequiredGuid.Validate(Guid.NewGuid(), context));
        }

        [Fact]
        public void ContactMessage_NeedsTopicValidEmailAndShortMessage()
        {
            Assert.Empty(Errors(new ContactMessage { subject = "Billing", emailAddress = "pat@example.com", message = "Hello" }));
            // A missing subject, an email without an at sign and a 501-character message, one over
            // the 500 limit, give one message each.
            Assert.Equal(new[] { "Please Enter a valid Email", "Please select a topic",
                "The field message must be a string or array type with a maximum length of '500'." },
                Errors(new ContactMessage { emailAddress = "pat", message = new string('x', 501) }));
        }
    }
}
