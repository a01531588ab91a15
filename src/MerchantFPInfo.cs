/*
 * Per-merchant settings linked from Merchant.MerchantFPInfo: a minimum charge amount and which
 * lookups, by short name, name or phone, are allowed.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuadeRio.Shared
{
    public class MerchantFPInfo : BaseEntity
    {
        [Key]
        public Guid MerchantFPInfoUID { get; set; }
        public double minChargeAmount { get; set; }
        public bool allowLookupShortName { get; set; }
        public bool allowLookupName { get; set; }
        public bool allowLookupPhone { get; set; }
    }
}
