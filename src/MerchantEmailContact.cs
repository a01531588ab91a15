/*
 * One email address on a merchant's contact list, with flags for receiving receipts and for being
 * the primary contact; MerchantUID must point to a merchant.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuadeRio.Shared
{
    public class MerchantEmailContact : BaseEntity
    {
        [Key]
        public Guid MerchantEmailContactUID { get; set; }

        [Required]
        public Guid MerchantUID { get; set; }
        [EmailAddress(ErrorMessage = "Enter a Valid Email")]
        [Required]
        public string emailAddress { get; set; }
        public bool receiptNotifications { get; set; }
        public bool primaryContact { get; set; }

        [ForeignKey("MerchantUID")]
        public virtual Merchant merchant { get; set; }

        /// <summary>
        /// In-memory flag only, not stored; every new instance starts as true.
        /// </summary>
        [NotMapped]
        public bool valid = true;
    }
}
