/*
 * Entity for an agent: a Guid key and a display name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuadeRio.Shared
{
    public class Agent : BaseEntity
    {
        [Key]
        public Guid AgentUID { get; set; }

        public string AgentName { get; set; }
    }
}
