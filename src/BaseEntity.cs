/*
 * Audit fields shared by entity classes; nothing here sets them.
 */
using System;

namespace QuadeRio.Shared
{
    public class BaseEntity
    {
        public string ModifiedBy { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime UpdatedDate { get; set; }
    }
}
