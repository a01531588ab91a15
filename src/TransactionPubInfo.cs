/*
 * Public view of one payment transaction, linking merchant, rate and customer by Guid and by
 * navigation property, and holding the raw gateway status, type, codes, amounts and dates. Two
 * computed properties map the raw TransactionStatus and TransactionType strings onto coarse
 * Zentelix enums by checking them against lists held in FieldEnums. RatePubInfo carries a rate
 * type with two fee values, and LoadDataArgsRef carries paging, sort and filter arguments for
 * loading data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuadeRio.Shared
{
    public class TransactionPubInfo
    {
        public System.Guid TransactionUID { get; set; }

        #region "Merchant Info"
        public System.Guid MerchantUID { get; set; }

        public MerchantPubInfo Merchant { get; set; }

        #endregion

        #region "Rate Info"
        public System.Guid RateUID { get; set; }

        public virtual RatePubInfo Rate { get; set; }
        
        #endregion

        #region "Customer Info"

        public System.Guid CustomerUID { get; set; }

        public virtual Customer Customer { get; set; }
        #endregion

        #region "Payment Info"
        public string TransactionStatus { get; set; }

        public string TransactionType { get; set; }

        public string OrderID { get; set; }

        public string UniqueRef { get; set; }

        public string ResponseCode { get; set; }

        public string ApprovalCode { get; set; }

        public double AuthorizedAmount { get; set; }


        public DateTime dtTransactionTimeStamp { get; set; }

        public string Currency { get; set; }

        public string CustomRefNumber { get; set; }

        public string paymentNotes { get; set; }

        public double PaymentAmount { get; set; }

        public double ConvienenceFee { get; set; }

        public double TotalAmount { get; set; }

        public string PaymentMethod { get; set; }

        /// <summary>
        /// Nullable, so a transaction can exist with no original transaction reference.
        /// </summary>
        public Guid? OriginalTransactionUID { get; set; }

        /// <summary>
        /// Self-referencing list of the same type, so each related transaction can carry its own
        /// related list in turn.
        /// </summary>
        public virtual List<TransactionPubInfo> relatedTransactions { get; set; }

        public string Gateway { get; set; }

        /// <summary>
        /// Non-nullable, so an unset settlement or funding date reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime SettlementDate { get; set; }

        public DateTime FundingDate { get; set; }

        public string AVSResponseCode { get; set; }

        public string CCVResponseCode { get; set; }

        public string response_message { get; set; }

        /// <summary>
        /// Checks the status lists in a fixed order, SETTLED, READY, VOID, DECLINED, then ERROR,
        /// and returns the first whose list contains TransactionStatus; a status present in two
        /// lists takes the earlier one, and a status in none yields OTHER. Reordering the branches
        /// changes the result for any status found in more than one list. The value is recomputed
        /// on every read and never stored.
        /// </summary>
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
        /// Same first-match rule for TransactionType, in the order SALE, REFUND, VOID, CREDIT, then
        /// ERROR, falling back to OTHER. Because it is computed on each read, changing
        /// TransactionType changes the result at once.
        /// </summary>
        public ZentelixTransType ZentelixType
        {
            get
            {
                if (FieldEnums.ZentelixSALETypes.Contains(this.TransactionType))
                {
                    return ZentelixTransType.SALE;

                }
                else if (FieldEnums.ZentelixREFUNDTypes.Contains(this.TransactionType))
                {
                    return ZentelixTransType.REFUND;

                }
                else if (FieldEnums.ZentelixVOIDTypes.Contains(this.TransactionType))
                {
                    return ZentelixTransType.VOID;

                }
                else if (FieldEnums.ZentelixCREDITTypes.Contains(this.TransactionType))
                {
                    return ZentelixTransType.CREDIT;

                }
                else if (FieldEnums.ZentelixERRORTypes.Contains(this.TransactionType))
                {
                    return ZentelixTransType.ERROR;
                }
                else
                {
                    return ZentelixTransType.OTHER;
                }

            }

        }

        #endregion

    }

    /// <summary>
    /// Rate details exposed with a merchant or transaction: the rate type and its two fee values.
    /// </summary>
    public class RatePubInfo
    {
        public System.Guid RateUID { get; set; }

        public string RateType { get; set; }

        public double transFixedFee { get; set; }

        public double transPerFee { get; set; }
    }


    /// <summary>
    /// Skip and Top are nullable so paging can be left unset; OrderBy and Filter are passed through
    /// as raw strings.
    /// </summary>
    public class LoadDataArgsRef
    {
        public int? Skip { get; set; }

        public int? Top { get; set; }

        public string OrderBy { get; set; }

        public string Filter { get; set; }
    }
}
