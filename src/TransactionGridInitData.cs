/*
 * Startup data for a transaction grid: filter option lists for status, type, payment method and
 * merchant, null unless set, plus a count starting at 0.
 */
using System.Collections.Generic;

namespace QuadeRio.Shared
{
    public class TransactionGridInitData
    {
        public IEnumerable<string> TransStatusFilterOptions { get; set; }
        public IEnumerable<string> TransTypeFilterOptions { get; set; }
        public IEnumerable<string> PaymentMethodFilterOptions { get; set; }
        public IEnumerable<string> MerchantsFilterOptions { get; set; }
        public int totTransCount { get; set; } = 0;


    }

}
