/*
 * Customer entity keyed by a Guid, holding name, contact details, a postal address and an IP
 * address, all as strings with no validation attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuadeRio.Shared
{
    public class Customer : BaseEntity
    {
        [Key]
        public Guid CustomerUID { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }

        public string Phone { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Country { get; set; }

        public string PostalCode { get; set; }

        /// <summary>
        /// Stored as a plain string, so IPv4 and IPv6 text both fit, with no parsing or format
        /// check.
        /// </summary>
        public string ipAddress { get; set; }

    }
}
