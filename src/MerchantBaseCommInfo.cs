/*
 * Per-merchant login settings linked from Merchant.BaseCommInfo: required sdk user, pass and key
 * strings, an optional organization id, and flags switching ACH and card payments on.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuadeRio.Shared
{
    public class MerchantBaseCommInfo : BaseEntity
    {
        [Key]
        public Guid BaseCommInfoUID { get; set; }
        public string OrganizationId { get; set; }
        [Required]
        public string sdkUser { get; set; }
        [Required]
        public string sdkpass { get; set; }
        [Required]
        public string sdkKey { get; set; }
        public bool ACHActive { get; set; }
        public bool CCActive { get; set; }

    }
}
