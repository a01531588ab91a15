/*
 * Named fee schedule with a fixed and a percent transaction fee plus type and status strings; a
 * Merchant points to one rate for credit and one for ACH, and each Transaction points to one.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuadeRio.Shared
{
    public class Rate : BaseEntity
    {
        [Key]
        public Guid RateUID { get; set; }

        [Display(Name = "Rate Name")]
        public string RateName { get; set; }

        [Display(Name = "Rate Type")]
        public string RateType { get; set; }

        [Display(Name = "Rate Description")]
        public string Desc { get; set; }

        [Display(Name = "Transaction Fixed Fee")]
        public double transFixedFee { get; set; }

        [Display(Name = "Transaction Percent Fee")]
        public double transPerFee { get; set; }

        [Display(Name = "Status")]
        public string RateStatus { get; set; }

    }
}
