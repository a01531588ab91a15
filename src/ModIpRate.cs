/*
 * Rate-limit policy for one IP address: a list of rules, each pairing an endpoint and period
 * string with a numeric limit.
 */
using System.Collections.Generic;

namespace QuadeRio.Shared
{
    public class PubIpRatePolicy
    {
        public string Ip { get; set; }
        public List<PubIpRateRule> Rules { get; set; }
    }
    public class PubIpRateRule
    {
        public string Endpoint { get; set; }
        public string Period { get; set; }
        public double Limit { get; set; }
    }
}
