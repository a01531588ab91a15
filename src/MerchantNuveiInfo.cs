/*
 * Per-merchant terminal settings linked from Merchant.NuveiInfo, with required terminal id and
 * secret strings plus flags enabling card, ACH and multi-currency payments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuadeRio.Shared
{
    public class MerchantNuveiInfo : BaseEntity
    {
        [Key]
        public Guid MerchantNuveiInfoUID { get; set; }

        /// <summary>
        /// Carries no ForeignKey attribute; the mapped link runs the other way, through
        /// Merchant.MerchantNuveiInfoUID.
        /// </summary>
        public Guid MerchantUID { get; set; } 

        [Display(Name = "Nuvei Merchant ID")]
        public string NuveiMerchantID { get; set; }

        [Required]
        [Display(Name = "Nuvei Terminal ID")]
        public string TerminalID { get; set; }

        [Required]
        [Display(Name = "Nuvei Terminal Secret")]
        public string TerminalSecret { get; set; }

        [Display(Name = "Nuvei CC Active")]
        public bool NuveiCCActive { get; set; }

        [Display(Name = "Nuvei ACH Active")]
        public bool NuveiACHActive { get; set; }

        public bool MultiCurrency { get; set; }
    }
}
