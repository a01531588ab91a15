/*
 * Runs a console walk-through of the shared library. It computes and formats a card fee, then
 * builds a completed sale that has one completed refund and prints what RefundInfo reports as
 * still refundable, along with the sale's status and type groups. Last, it validates a billing
 * form that uses the Mini AVS type and prints each error message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using QuadeRio.Shared;

namespace Example
{
    public class Program
    {
        public static void Main()
        {
            // 100 × 0.029 = 2.90, plus the fixed 0.30, gives 3.20, the same value the fee test
            // expects.
            double fee = SharedFunctions.GetFee(100, 0.30, 0.029);
            Console.WriteLine("Fee on $100.00 at 2.9% + $0.30: " + SharedFunctions.formatCur(fee));

            var sale = new TransactionPubInfo
            {
                Gateway = "Nuvei",
                TransactionType = "SALE",
                TransactionStatus = "COMPLETE",
                TotalAmount = 100,
                relatedTransactions = new List<TransactionPubInfo>
                {
                    new TransactionPubInfo { TransactionType = "REFUND", TransactionStatus = "COMPLETE", TotalAmount = -30 }
                }
            };
            var refund = new RefundInfo(sale);
            Console.WriteLine("Refund possible: " + refund.RefundPossible + ", already refunded: " + SharedFunctions.formatCur(refund.TotalRefundedPast) + ", left: " + SharedFunctions.formatCur(refund.Amount));
            Console.WriteLine("Status group: " + sale.ZentelixStatus + ", type group: " + sale.ZentelixType);

            var billing = new BillingInfo { AVSType = "Mini", billToEmail = "pat@example.com", billToPostalCode = "30301" };
            var results = new List<ValidationResult>();
            // Passing true makes the validator check every attribute and not only Required ones;
            // with Mini the form tests expect a single message, for the missing address.
            bool valid = Validator.TryValidateObject(billing, new ValidationContext(billing), results, true);
            Console.WriteLine("Billing form valid: " + valid);
            foreach (var result in results)
            {
                Console.WriteLine("  " + result.ErrorMessage);
            }
        }
    }
}
