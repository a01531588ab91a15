/*
 * Public view of a merchant: identity, company name, contact phone and address, the credit and ACH
 * rates, email contacts, and navigation properties for the funding profile, logo and terminal
 * settings. Only the phone number carries validation; the other fields accept any value, including
 * null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace QuadeRio.Shared
{
    public class MerchantPubInfo
    {
        public System.Guid MerchantUID { get; set; }

        public string ShortName { get; set; }

        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }

        /// <summary>
        /// Required plus this pattern accept only the form +1 (555) 123-4567: a plus and one digit,
        /// a space, three digits in parentheses, a space, then three digits, a hyphen and four
        /// digits. Missing spaces, extra characters or any other layout fail, and the error text
        /// shows the expected form.
        /// </summary>
        [Display(Name = "Company Phone Number")]
        [Required()]
        [RegularExpression("^(?:\\+\\d{1} \\(\\d{3}\\) \\d{3}-\\d{4})$", ErrorMessage = "Enter a valid Phone Number +1 (000) 000-0000")]
        public string PhoneNumber { get; set; }

        [Display(Name = "Address Line 1")]
        public string AddressLine1 { get; set; }

        [Display(Name = "Address Line 2")]
        public string AddressLine2 { get; set; }

        [Display(Name = "City")]
        public string City { get; set; }

        [Display(Name = "State")]
        public string State { get; set; }

        [Display(Name = "Postal Code")]
        public string PostalCode { get; set; }

        [Display(Name = "Credit Rate")]
        public virtual RatePubInfo CreditRate { get; set; }

        [Display(Name = "ACH Rate")]
        public virtual RatePubInfo ACHRate { get; set; }


        public virtual List<MerchantEmailContact> EmailContacts { get; set; }

        /// <summary>
        /// Navigation property to get Merchant FundingProfile Information
        /// </summary>
        public virtual MerchantFPInfo MerchantFPInfo { get; set; }

        /// <summary>
        /// Navigation property to get Merchant Logo
        /// </summary>
        public virtual MerchantLogo Logo { get; set; }

        /// <summary>
        /// Navigation property to get Merchant Terminal (which payment types are allowed)
        /// </summary>
        public virtual MerchantTerminalInfo TerminalInfo { get; set; }


    }
}
