/*
 * Decides, from a transaction's public view, whether it can be refunded, which kind of refund
 * applies and how much has already been refunded, then prefills the refund Amount. All the work
 * happens once in the constructor, which branches on the gateway string, then on payment method
 * and status, and sums matching related transactions; results sit in readonly fields behind
 * get-only properties. SharedFunctions.refundPossible builds one just to read RefundPossible.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace QuadeRio.Shared
{
    public class RefundInfo
    {
        public RefundInfo(TransactionPubInfo trans)
        {
            // These defaults mean a null transaction, an unknown gateway or an unmatched status
            // leaves no refund possible, nothing refunded, RefundType NA and Amount 0, which fails
            // the Range check.
            _refundPossible = false;
            _totalRefunded = 0.0;

            if (trans != null)
            {
                OriginalTransactionPub = trans;
                if (OriginalTransactionPub.Gateway == "Nuvei")
                {
                    // This branch never sets RefundType, so it stays NA even when a refund is
                    // possible.
                    if ((OriginalTransactionPub.TransactionStatus != "VOID") &&
                        (OriginalTransactionPub.TransactionStatus != "DECLINED") &&
                        (OriginalTransactionPub.TransactionType == "SALE"))
                    {
                        _refundPossible = true;
                        if ((trans.relatedTransactions != null) && (trans.relatedTransactions.Count() > 0))
                        {
                            _totalRefunded = trans.relatedTransactions.Where(x => (x.TransactionType == "REFUND") && ((x.TransactionStatus == "COMPLETE") || (x.TransactionStatus == "READY"))).Sum(y => y.TotalAmount);
                        }
                    }
                    else
                    {
                        _refundPossible = false;
                    }
                }
                else if (OriginalTransactionPub.Gateway == "Base Commerce")
                {
                    // Set for every transaction on this gateway, including those that end with no
                    // refund possible.
                    Reason = "Gateway";
                    if (OriginalTransactionPub.PaymentMethod == "ACH")
                    {
                        if (OriginalTransactionPub.TransactionStatus == "CREATED")
                        {
                            // No earlier refunds are summed for a cancel.
                            RefundType = refundType.Cancel;
                            _refundPossible = true;
                        }
                        else if (OriginalTransactionPub.TransactionStatus == "SETTLED")
                        {
                            RefundType = refundType.Reversal;
                            _refundPossible = true;
                            if ((trans.relatedTransactions != null) && (trans.relatedTransactions.Count() > 0))
                            {
                                // Past reversals are CREDIT entries; cancelled, failed or returned
                                // ones don't count.
                                _totalRefunded = trans.relatedTransactions.Where(x => (x.TransactionType == "CREDIT") && ((x.TransactionStatus != "CANCELLED") && (x.TransactionStatus != "FAILED") && (x.TransactionStatus != "RETURNED"))).Sum(y => y.TotalAmount);
                            }
                        }
                    }
                    else if (OriginalTransactionPub.PaymentMethod == "Credit")
                    {
                        if ((OriginalTransactionPub.TransactionStatus == "AUTHORIZED") || (OriginalTransactionPub.TransactionStatus == "CAPTURED"))
                        {
                            // Authorized or captured card payments are voided with no past refunds
                            // summed; only SETTLED ones sum REFUND entries.
                            RefundType = refundType.Void;
                            _refundPossible = true;
                        }
                        else if (OriginalTransactionPub.TransactionStatus == "SETTLED")
                        {
                            RefundType = refundType.Refund;
                            _refundPossible = true;
                            if ((trans.relatedTransactions != null) && (trans.relatedTransactions.Count() > 0))
                            {
                                _totalRefunded = trans.relatedTransactions.Where(x => (x.TransactionType == "REFUND") && ((x.TransactionStatus == "CAPTURED") || (x.TransactionStatus == "SETTLED"))).Sum(y => y.TotalAmount);
                            }

                        }
                    }
                }
                // Runs for any non-null transaction, even when no refund is possible. Past refunds
                // are added, so the result is the remaining amount only if refund totals are
                // stored negative: 100 + (-30) gives 70.
                Amount = OriginalTransactionPub.TotalAmount + _totalRefunded;
            }

        }

        public TransactionPubInfo OriginalTransactionPub { get; set; }
        /// <summary>
        /// Not set by the constructor.
        /// </summary>
        public Transaction OriginalTransaction { get; set; }
        public string Reason { get; set; }

        [Range(0.01, double.MaxValue, ErrorMessage ="Refund must be greater than 0")]
        public double Amount { get; set; }

        public string Operator { get; set; }
        public enum refundType
        {
            NA,
            Void,
            Refund,
            Cancel,
            Reversal
        }
        public refundType RefundType { get; set; } = refundType.NA;

        private readonly double _totalRefunded;
        private readonly bool _refundPossible;
        public bool RefundPossible
        {
            get
            {
                return _refundPossible;
            }
        }
        public double TotalRefundedPast
        {
            get
            {
                return _totalRefunded;
            }
        }
    }
}
