/*
 * Form models for one payment: PaymentFormInfo bundles the merchant lookup, order, billing, card
 * and ACH parts with the payer's IP and a terms flag. Rules live as validation attributes on each
 * nested class, so each part is checked as its own object. Most billing fields use custom
 * validators named for AVS levels instead of [Required], while email and postal code are always
 * required.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuadeRio.Shared
{
    public class PaymentFormInfo
    {
        public MerchantSearchInfo merchantSearchInfo { get; set; }
        public bool MerchantKnown { get; set; }
        public MerchantPubInfo merchantInfo { get; set; }
        public OrderInfo orderInfo { get; set; }
        public BillingInfo billingInfo { get; set; }
        /// <summary>
        /// PayMethod is a free string; cardInfo and achInfo can both be set at once.
        /// </summary>
        public string PayMethod { get; set; }
        public CardInfo cardInfo { get; set; }
        public ACHInfo achInfo { get; set; }
        public string userIP { get; set; }
        public bool termsAgreed { get; set; }
    }

    public class MerchantSearchInfo
    {
        public string strPhoneCountryCode { get; set; }
        public string strSearch { get; set; }
        public string strPhone { get; set; }
    }

    public class OrderInfo
    {
        /// <summary>
        /// [Required] never fails on a non-nullable double, so an empty or zero amount is caught by
        /// the Range instead: 0 fails, 0.01 passes, anything above 9e9 fails.
        /// </summary>
        [Required(ErrorMessage = "Please Enter Payment Amount")]
        [Range(0.01, 9e9, ErrorMessage = "Please Enter a valid Payment Amount")]
        public double PayAmount { get; set; }
        public string customRefNumber { get; set; }
        public string paymentNotes { get; set; }
        public double ConvenienceFee { get; set; }
        public double TotalPayment { get; set; }
    }

    public class BillingInfo
    {
        public string AVSType { get; set; }

        [CustomValidation(typeof(RequiredOnAVSFull), "Validate", ErrorMessage = "First Name is Required")]
        public string billToFirstName { get; set; }

        [CustomValidation(typeof(RequiredOnAVSFull), "Validate", ErrorMessage = "Last Name is required")]
        public string billToLastName { get; set; }

        [Required(ErrorMessage = "Email is required")]
        [EmailAddress(ErrorMessage = "Please Enter a Valid Email")]
        public string billToEmail { get; set; }

        public string billToPhoneCountryCode { get; set; }

        /// <summary>
        /// The Phone check passes on null, so whether an empty phone is allowed rests only on
        /// RequiredOnAVSFull.
        /// </summary>
        [CustomValidation(typeof(RequiredOnAVSFull), "Validate", ErrorMessage = "Phone is required")]
        [Phone(ErrorMessage = "Please Enter a valid Phone Number")]
        public string billToPhone { get; set; }

        /// <summary>
        /// The only field tied to RequiredOnAVSFullMini; the other conditional fields use
        /// RequiredOnAVSFull.
        /// </summary>
        [CustomValidation(typeof(RequiredOnAVSFullMini), "Validate", ErrorMessage = "Address is required")]
        public string billToAddress1 { get; set; }
        public string billToAddress2 { get; set; }

        [CustomValidation(typeof(RequiredOnAVSFull), "Validate", ErrorMessage = "City is required")]
        public string billToCity { get; set; }

        [CustomValidation(typeof(RequiredOnAVSFull), "Validate", ErrorMessage = "State / Region is required")]
        public string billToState { get; set; }

        [CustomValidation(typeof(RequiredOnAVSFull), "Validate", ErrorMessage = "Country is required")]
        public string billToCountry { get; set; }

        [Required(ErrorMessage = "Postal Code is required")]
        public string billToPostalCode { get; set; }
    }

    public class CardInfo
    {
        [Required(ErrorMessage = "Please Select Card Type")]
        public string cardType { get; set; }

        [Required(ErrorMessage = "Please Enter Cardholder Name")]
        public string cardHolderName { get; set; }

        /// <summary>
        /// CreditCard checks the digits with the Luhn checksum, ignoring spaces and dashes, and
        /// passes on null, leaving that case to Required.
        /// </summary>
        [Required(ErrorMessage = "Please Enter Card Number")]
        [CreditCard(ErrorMessage = "Please Enter Valid Credit Card")]
        public string cardNumber { get; set; }

        [Required(ErrorMessage = "Please Enter Card Expiration Month")]
        public string cardExpirationMonth { get; set; }

        [Required(ErrorMessage = "Please Enter Card Expiration Year")]
        public string cardExpirationYear { get; set; }

        /// <summary>
        /// Length only, 3 to 4 characters; letters would pass.
        /// </summary>
        [Required(ErrorMessage = "Please Enter Card CVV")]
        [MaxLength(4, ErrorMessage = "Please Enter a Valid CVV")]
        [MinLength(3, ErrorMessage = "Please Enter a Valid CVV")]
        public string cardCVV { get; set; }
    }

    public class ACHInfo
    {
        [Required(ErrorMessage = "Please Select Account Type")]
        public string AccountType { get; set; }

        /// <summary>
        /// Digits only, 6 to 17 inclusive: "12345" fails MinLength, a 17-digit number passes, 18
        /// digits fail MaxLength.
        /// </summary>
        [Required(ErrorMessage = "Account Number is Required")]
        [MinLength(6, ErrorMessage = "Please Enter a valid Account Number, must be at least 6 digits")]
        [MaxLength(17, ErrorMessage = "Please Enter a valid Account Number, must be less than 17 digits")]
        [RegularExpression("^[0-9]+$", ErrorMessage = "Please Enter a valid Account Number, numbers only")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Exactly nine digits; the matching min and max fix the length.
        /// </summary>
        [Required(ErrorMessage = "Routing Number is Required")]
        [MinLength(9, ErrorMessage = "Please Enter a valid Routing Number, must be 9 digits")]
        [MaxLength(9, ErrorMessage = "Please Enter a valid Routing Number, must be 9 digits")]
        [RegularExpression("^[0-9]+$", ErrorMessage = "Please Enter a valid Routing Number, numbers only")]
        public string RoutingNumber { get; set; }

        [Required(ErrorMessage = "Account Holder Name is Required")]
        public string NameOnAccount { get; set; }
    }

    /// <summary>
    /// Per-user switches to skip validation and pick an AVS type; nothing in this class acts on
    /// them.
    /// </summary>
    public class AuthUserSettings
    {
        public bool skipValidation { get; set; }
        public string AVSType { get; set; }
    }

}
