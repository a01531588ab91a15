/*
 * Merchant logo image kept as raw bytes in its own record.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuadeRio.Shared
{
    public class MerchantLogo : BaseEntity
    {
        [Key]
        public Guid MerchantLogoUID { get; set; }

        public byte[] Logo { get; set; }

    }
}
