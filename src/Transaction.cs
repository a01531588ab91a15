/*
 * Stored payment record: each row belongs to one merchant, rate and customer, holds the gateway's
 * raw status, type and response fields, and can point to an original transaction. Rows that name
 * this one through OriginalTransactionUID form its relatedTransactions list. Two unstored
 * properties map the raw status and type strings onto small enums by checking them against
 * FieldEnums lists in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace QuadeRio.Shared
{
    public class Transaction : BaseEntity
    {
        [Key]
        public Guid TransactionUID { get; set; }

        public Guid MerchantUID { get; set; }

        [ForeignKey("MerchantUID")]
        public virtual Merchant Merchant { get; set; }

        public Guid RateUID { get; set; }

        [ForeignKey("RateUID")]
        public virtual Rate Rate { get; set; }

        public Guid CustomerUID { get; set; }

        [ForeignKey("CustomerUID")]
        public virtual Customer Customer { get; set; }

        public string TransactionStatus { get; set; }
        public string TransactionType { get; set; }
        public string OrderID { get; set; }
        public DateTime dtTransactionTimeStamp { get; set; }
        public string Currency { get; set; }
        public string ResponseCode { get; set; }
        public string ApprovalCode { get; set; }
        public double AuthorizedAmount { get; set; }
        public string UniqueRef { get; set; }
        /// <summary>
        /// Non-nullable, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime SettlementDate { get; set; }
        public DateTime FundingDate { get; set; }
        public string AVSResponseCode { get; set; }
        public string CCVResponseCode { get; set; }
        public string ProcessingTerminal { get; set; }
        public string CustomRefNumber { get; set; }
        public string paymentNotes { get; set; }
        public double PaymentAmount { get; set; }
        public double ConvienenceFee { get; set; }
        public double TotalAmount { get; set; }
        public string PaymentMethod { get; set; }
        /// <summary>
        /// Null when this row points to no original transaction.
        /// </summary>
        public Guid? OriginalTransactionUID { get; set; }

        /// <summary>
        /// The ForeignKey names the key on the other rows: this list holds every Transaction whose
        /// OriginalTransactionUID equals this TransactionUID.
        /// </summary>
        [ForeignKey("OriginalTransactionUID")]
        public virtual List<Transaction> relatedTransactions { get; set; }
        public string Gateway { get; set; }
        public string systemNotes { get; set; }

        /// <summary>
        /// Computed on each read and not stored, so database queries can't filter on it. Lists are
        /// checked SETTLED, READY, VOID, DECLINED, ERROR and the first match wins, so a status
        /// found in two lists takes the earlier one; no match gives OTHER.
        /// </summary>
        [NotMapped]
        public ZentelixTransStatus ZentelixStatus
        {
            get
            {
                if (FieldEnums.ZentelixSETTLEDStates.Contains(TransactionStatus))
                {
                    return ZentelixTransStatus.SETTLED;
                }
                else if (FieldEnums.ZentelixREADYStates.Contains(TransactionStatus))
                {
                    return ZentelixTransStatus.READY;
                }
                else if (FieldEnums.ZentelixVOIDStates.Contains(TransactionStatus))
                {
                    return ZentelixTransStatus.VOID;
                }
                else if (FieldEnums.ZentelixDECLINEDStates.Contains(TransactionStatus))
                {
                    return ZentelixTransStatus.DECLINED;
                }
                else if (FieldEnums.ZentelixERRORStates.Contains(TransactionStatus))
                {
                    return ZentelixTransStatus.ERROR;
                }
                else
                {
                    return ZentelixTransStatus.OTHER;
                }
            }
        }
        /// <summary>
        /// Same first-match scheme for the type: SALE, REFUND, VOID, CREDIT, ERROR, then OTHER.
        /// </summary>
        [NotMapped]
        public ZentelixTransType ZentelixType
        {
            get
            {
                if (FieldEnums.ZentelixSALETypes.Contains(TransactionType))
                {
                    return ZentelixTransType.SALE;
                }
                else if (FieldEnums.ZentelixREFUNDTypes.Contains(TransactionType))
                {
                    return ZentelixTransType.REFUND;
                }
                else if (FieldEnums.ZentelixVOIDTypes.Contains(TransactionType))
                {
                    return ZentelixTransType.VOID;
                }
                else if (FieldEnums.ZentelixCREDITTypes.Contains(TransactionType))
                {
                    return ZentelixTransType.CREDIT;
                }
                else if (FieldEnums.ZentelixERRORTypes.Contains(TransactionType))
                {
                    return ZentelixTransType.ERROR;
                }
                else
                {
                    return ZentelixTransType.OTHER;
                }
            }
        }
    }

    /// <summary>
    /// Member order differs from the check order in ZentelixStatus; reordering members changes
    /// their numeric values.
    /// </summary>
    public enum ZentelixTransStatus
    {
        READY,
        SETTLED,
        DECLINED,
        VOID,
        ERROR,
        OTHER
    }

    /// <summary>
    /// OTHER comes before ERROR here, so their numeric values are 4 and 5.
    /// </summary>
    public enum ZentelixTransType
    {
        SALE,
        REFUND,
        VOID,
        CREDIT,
        OTHER,
        ERROR
    }
}
