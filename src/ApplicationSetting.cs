/*
 * Stores one named application setting as a pair of untyped strings, keyed by a Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuadeRio.Shared
{
    public class ApplicationSetting : BaseEntity
    {
        [Key]
        public Guid SettingUID { get; set; }

        public string settingName { get; set; }

        public string settingValue { get; set; }
    }
}
