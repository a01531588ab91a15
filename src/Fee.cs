/*
 * Entity for a fee charged to a merchant: a name, a frequency string and a numeric value, linked
 * to its Merchant.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace QuadeRio.Shared
{
    public class Fee : BaseEntity
    {
        /// <summary>
        /// ScaffoldColumn(false) keeps both Guid keys out of generated UI forms.
        /// </summary>
        [Key]
        [ScaffoldColumn(false)]
        public Guid FeeUID { get; set; }

        [ScaffoldColumn(false)]
        public Guid MerchantUID { get; set; }


        /// <summary>
        /// ForeignKey names MerchantUID as the key column behind this navigation property.
        /// </summary>
        [Display(Name = "Merchant")]
        [ForeignKey("MerchantUID")]
        public virtual Merchant Merchant { get; set; }

        [Display(Name = "Fee Name")]
        public string FeeName { get; set; }

        [Display(Name = "Frequency")]
        public string FeeFrequency { get; set; }

        [Display(Name = "Fee")]
        public double feeValue { get; set; }
    }
}
