/*
 * Flat view of one user account: id, email, name, a single role string, phone and lockout details
 * such as end time, enabled flag and failed-attempt count.
 */
using System;

namespace QuadeRio.Shared
{
    public class UserInfo
    {
        public string UserID { get; set; }
        public string Email { get; set; }
        public string UserName { get; set; }
        public string Role { get; set; }

        public virtual DateTimeOffset? LockoutEnd { get; set; }
        public virtual bool LockoutEnabled { get; set; }
        public virtual int AccessFailedCount { get; set; }
        public virtual string PhoneNumber { get; set; }
    }
}
