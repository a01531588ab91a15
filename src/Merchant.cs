/*
 * Stored merchant record that ties one merchant to its gateway settings, fee rates, agent, users,
 * email contacts, logo and transactions through Guid foreign keys paired with virtual navigation
 * properties. Keys typed Guid? make a link optional, while plain Guid keys always hold a value, so
 * those links are required under entity-mapping conventions. Validation and display attributes
 * drive form labels and checks.
 */
using QuadeRio.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuadeRio.Shared
{
    public class Merchant : BaseEntity
    {
        [Key]
        public Guid MerchantUID { get; set; }

        [Required]
        [Display(Name = "Short Name for use in URLs")]
        public string ShortName { get; set; }

        [Display(Name = "Private Notes")]
        public string PrivateNotes { get; set; }

        [Display(Name = "Merchant Status")]
        public string MerchantStatus { get; set; }

        [Display(Name = "Created Date")]
        public DateTime MerchantCreateDate { get; set; }

        [Required]
        public string Gateway { get; set; }

        public Guid? MerchantNuveiInfoUID { get; set; }
        [ForeignKey("MerchantNuveiInfoUID")]
        public virtual MerchantNuveiInfo NuveiInfo { get; set; }

        public Guid? BaseCommInfoUID { get; set; }
        [ForeignKey("BaseCommInfoUID")]
        public virtual MerchantBaseCommInfo BaseCommInfo { get; set; }

        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }

        /// <summary>
        /// Accepts only this exact shape: plus sign, one digit, space, three-digit area code in
        /// parentheses, space, three digits, dash, four digits, e.g. "+1 (555) 123-4567", which
        /// SharedFunctions.formatPhoneNum turns into "15551234567".
        /// </summary>
        [Required(ErrorMessage = "Phone is Required")]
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

        /// <summary>
        /// A non-nullable Guid is never null, so [Required] could not flag an unset value;
        /// RequiredGuid.Validate is used here and on ACHRateUID and AgentUID instead.
        /// </summary>
        [CustomValidation(typeof(RequiredGuid), "Validate", ErrorMessage = "Credit Rate Required")]
        public Guid CreditRateUID { get; set; }

        [ForeignKey("CreditRateUID")]
        public virtual Rate CreditRate { get; set; }

        [CustomValidation(typeof(RequiredGuid), "Validate", ErrorMessage = "ACH Rate Required")]
        public Guid ACHRateUID { get; set; }

        [ForeignKey("ACHRateUID")]
        public virtual Rate ACHRate { get; set; }

        [Display(Name = "Fees")]
        public virtual List<Fee> Fees { get; set; }

        [CustomValidation(typeof(RequiredGuid), "Validate", ErrorMessage = "Agent Required")]
        public Guid AgentUID { get; set; }

        [ForeignKey("AgentUID")]
        public virtual Agent Agent { get; set; }

        public virtual List<MerchantUsers> AssignedUsers { get; set; }
        public virtual List<MerchantEmailContact> EmailContacts { get; set; }

        /// <summary>
        /// Plain Guid with no validation attribute, so an unset value stays Guid.Empty while the
        /// link still counts as required.
        /// </summary>
        public Guid MerchantFPInfoUID { get; set; }

        [ForeignKey("MerchantFPInfoUID")]
        public virtual MerchantFPInfo MerchantFPInfo { get; set; }

        public Guid? MerchantLogoUID { get; set; }

        [ForeignKey("MerchantLogoUID")]
        public virtual MerchantLogo Logo { get; set; }

        public virtual List<Transaction> Transactions { get; set; }

    }
}
