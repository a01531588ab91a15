/*
 * Checks that Transaction and TransactionPubInfo map raw gateway status and type strings onto
 * their status and type groups using the lists in FieldEnums, and that any string not listed maps
 * to OTHER. Both classes are tested with the same kinds of input, so the two mappings are expected
 * to agree.
 */
using QuadeRio.Shared;
using Xunit;

namespace QuadeRio.Shared.Tests
{
    public class TransactionGroupTests
    {
        [Fact]
        public void Transaction_MapsGatewayStringsToGroups()
        {
            var sale = new Transaction { TransactionStatus = "COMPLETE", TransactionType = "SALE" };
            // COMPLETE is in the settled list and SALE is in the sale list.
            Assert.Equal(ZentelixTransStatus.SETTLED, sale.ZentelixStatus);
            Assert.Equal(ZentelixTransType.SALE, sale.ZentelixType);

            var voided = new Transaction { TransactionStatus = "CANCELLED", TransactionType = "VOID" };
            Assert.Equal(ZentelixTransStatus.VOID, voided.ZentelixStatus);
            Assert.Equal(ZentelixTransType.VOID, voided.ZentelixType);
        }

        [Fact]
        public void TransactionPubInfo_MapsGatewayStringsToGroups()
        {
            var credit = new TransactionPubInfo { TransactionStatus = "RETURNED", TransactionType = "CREDIT" };
            // RETURNED sits in the declined list, not in a settled one.
            Assert.Equal(ZentelixTransStatus.DECLINED, credit.ZentelixStatus);
            Assert.Equal(ZentelixTransType.CREDIT, credit.ZentelixType);

            var refund = new TransactionPubInfo { TransactionStatus = "AUTHORIZED", TransactionType = "REFUND" };
            Assert.Equal(ZentelixTransStatus.READY, refund.ZentelixStatus);
            Assert.Equal(ZentelixTransType.REFUND, refund.ZentelixType);

            var error = new TransactionPubInfo { TransactionStatus = "ERROR", TransactionType = "ERROR" };
            Assert.Equal(ZentelixTransStatus.ERROR, error.ZentelixStatus);
            Assert.Equal(ZentelixTransType.ERROR, error.ZentelixType);
        }

        [Fact]
        public void UnknownOrNullStatusAndType_ReadOther()
        {
            // Lowercase "complete" maps to OTHER, so matching is case-sensitive, and PAYOUT is in
            // no type list.
            var unknown = new Transaction { TransactionStatus = "complete", TransactionType = "PAYOUT" };
            Assert.Equal(ZentelixTransStatus.OTHER, unknown.ZentelixStatus);
            Assert.Equal(ZentelixTransType.OTHER, unknown.ZentelixType);

            var empty = new TransactionPubInfo();
            // A null status and type also fall through to OTHER.
            Assert.Equal(ZentelixTransStatus.OTHER, empty.ZentelixStatus);
            Assert.Equal(ZentelixTransType.OTHER, empty.ZentelixType);
        }
    }
}
