/*
 * Assignment row linking one user id string to one merchant; a merchant lists many of these in
 * Merchant.AssignedUsers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuadeRio.Shared
{
    public class MerchantUsers : BaseEntity
    {

        [Key]
        public Guid AssignmentUID { get; set; }

        [Required]
        public string UserId { get; set; }

        [Required]
        public Guid MerchantUID { get; set; }

        [ForeignKey("MerchantUID")]
        public virtual Merchant Merchant { get; set; }
    }
}
