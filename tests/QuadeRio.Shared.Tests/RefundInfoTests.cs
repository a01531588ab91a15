/*
 * Checks how RefundInfo decides whether a sale can be refunded, by which kind of operation, and
 * for how much, across gateways and payment methods. Trans builds a transaction together with its
 * related transactions, and Related builds a child that has no gateway or method. Each expected
 * TotalRefundedPast is the sum of the related amounts the rules count. Amount is the sale total
 * plus that negative sum.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using QuadeRio.Shared;
using Xunit;

namespace QuadeRio.Shared.Tests
{
    public class RefundInfoTests
    {
        private static TransactionPubInfo Trans(string gateway, string method, string type, string status, double amount, params TransactionPubInfo[] related)
        {
            return new TransactionPubInfo
            {
                Gateway = gateway,
                PaymentMethod = method,
                TransactionType = type,
                TransactionStatus = status,
                TotalAmount = amount,
                relatedTransactions = new List<TransactionPubInfo>(related)
            };
        }

        private static TransactionPubInfo Related(string type, string status, double amount)
        {
            return Trans(null, null, type, status, amount);
        }

        [Fact]
        public void NuveiSale_WithEarlierRefund_IsRefundableForWhatIsLeft()
        {
            // Counted are -30 (COMPLETE) and -10 (READY), giving -40 and leaving 100 - 40 = 60;
            // the DECLINED refund and the VOID-type entry are not counted.
            var sale = Trans("Nuvei", "Credit", "SALE", "COMPLETE", 100,
                Related("REFUND", "COMPLETE", -30),
                Related("REFUND", "READY", -10),
                Related("REFUND", "DECLINED", -50),
                Related("VOID", "COMPLETE", -5));

            var info = new RefundInfo(sale);

            Assert.True(info.RefundPossible);
            Assert.True(SharedFunctions.refundPossible(sale));
            // For this gateway the test expects no specific refund kind and no reason text.
            Assert.Equal(RefundInfo.refundType.NA, info.RefundType);
            Assert.Equal(-40, info.TotalRefundedPast);
            Assert.Equal(60, info.Amount);
            Assert.Null(info.Reason);
        }

        [Fact]
        public void NuveiVoidDeclinedOrNonSale_IsNotRefundable()
        {
            // A voided sale, a declined sale, or a transaction that is not a sale cannot be
            // refunded.
            Assert.False(SharedFunctions.refundPossible(Trans("Nuvei", "Credit", "SALE", "VOID", 100)));
            Assert.False(SharedFunctions.refundPossible(Trans("Nuvei", "Credit", "SALE", "DECLINED", 100)));
            Assert.False(SharedFunctions.refundPossible(Trans("Nuvei", "Credit", "REFUND", "COMPLETE", -20)));
        }

        [Fact]
        public void BaseCommerceAch_CreatedIsCancelled_SettledIsReversedLessLiveCredits()
        {
            // An ACH sale that is still CREATED is expected to be cancelled, with "Gateway" as the
            // reason.
            var created = new RefundInfo(Trans("Base Commerce", "ACH", "SALE", "CREATED", 80));
            Assert.True(created.RefundPossible);
            Assert.Equal(RefundInfo.refundType.Cancel, created.RefundType);
            Assert.Equal("Gateway", created.Reason);

            // Only the SETTLED credit counts. The cancelled, failed and returned credits are left
            // out, and for ACH even a settled REFUND is not counted, so -20 is already refunded
            // and 80 - 20 = 60 is left.
            var settled = new RefundInfo(Trans("Base Commerce", "ACH", "SALE", "SETTLED", 80,
                Related("CREDIT", "SETTLED", -20),
                Related("CREDIT", "CANCELLED", -1),
                Related("CREDIT", "FAILED", -2),
                Related("CREDIT", "RETURNED", -4),
                Related("REFUND", "SETTLED", -8)));
            Assert.True(settled.RefundPossible);
            Assert.Equal(RefundInfo.refundType.Reversal, settled.RefundType);
            Assert.Equal(-20, settled.TotalRefundedPast);
            Assert.Equal(60, settled.Amount);

            // A RETURNED ACH sale cannot be refunded.
            Assert.False(new RefundInfo(Trans("Base Commerce", "ACH", "SALE", "RETURNED", 80)).RefundPossible);
        }

        [Fact]
        public void BaseCommerceCredit_AuthorizedOrCapturedIsVoided_SettledIsRefunded()
        {
            Assert.Equal(RefundInfo.refundType.Void, new RefundInfo(Trans("Base Commerce", "Credit", "SALE", "AUTHORIZED", 50)).RefundType);
            var captured = new RefundInfo(Trans("Base Commerce", "Credit", "SALE", "CAPTURED", 50));
            Assert.True(captured.RefundPossible);
            Assert.Equal(RefundInfo.refundType.Void, captured.RefundType);

            // The CAPTURED and SETTLED refunds count, -10 + -5 = -15, while the FAILED one does
            // not, leaving 50 - 15 = 35.
            var settled = new RefundInfo(Trans("Base Commerce", "Credit", "SALE", "SETTLED", 50,
                Related("REFUND", "CAPTURED", -10),
                Related("REFUND", "SETTLED", -5),
                Related("REFUND", "FAILED", -7)));
            Assert.True(settled.RefundPossible);
            Assert.Equal(RefundInfo.refundType.Refund, settled.RefundType);
            Assert.Equal(-15, settled.TotalRefundedPast);
            Assert.Equal(35, settled.Amount);
        }

        [Fact]
        public void UnknownGatewayOrNullTransaction_IsNotRefundable()
        {
            // An unrecognised gateway is not refundable, yet Amount still holds the full sale
            // total.
            var unknown = new RefundInfo(Trans("Other", "Credit", "SALE", "COMPLETE", 25));
            Assert.False(unknown.RefundPossible);
            Assert.Equal(25, unknown.Amount);

            // A null transaction gives a zero amount and no refund; refundPossible also accepts
            // null.
            var none = new RefundInfo(null);
            Assert.False(none.RefundPossible);
            Assert.Equal(0, none.Amount);
            Assert.False(SharedFunctions.refundPossible(null));
        }

        [Fact]
        public void Amount_FullyRefunded_FailsRangeCheck()
        {
            // 30 - 30 leaves Amount at 0, which fails the range rule.
            var info = new RefundInfo(Trans("Nuvei", "Credit", "SALE", "COMPLETE", 30, Related("REFUND", "COMPLETE", -30)));
            var results = new List<ValidationResult>();

            Assert.False(Validator.TryValidateObject(info, new ValidationContext(info), results, true));
            Assert.Equal("Refund must be greater than 0", Assert.Single(results).ErrorMessage);

            info.Amount = 10;
            // Amount is settable and validation reads its current value, so 10 passes.
            Assert.True(Validator.TryValidateObject(info, new ValidationContext(info), results, true));
        }
    }
}
