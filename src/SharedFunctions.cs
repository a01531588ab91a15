/*
 * Static helpers for fees, phone and currency formatting, and refund checks.
 */
using System;
using System.Globalization;

namespace QuadeRio.Shared
{
    public class SharedFunctions
    {
        /// <summary>
        /// Percent fee is a plain fraction: amount 100, perFee 0.029, fixedFee 0.30 gives 2.90 +
        /// 0.30 = 3.20.
        /// </summary>
        public static double GetFee(double Amount, double fixedFee, double perFee)
        {
            return Math.Round((Amount * perFee) + fixedFee, 2);
        }

        public static string formatPhoneNum(string origPhoneNum)
        {
            // Strips punctuation and spaces, then prefixes 1 to ten-digit results: "(555)
            // 123-4567" becomes "15551234567". Null input throws.
            string strPhone = origPhoneNum.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "").Replace("+", "");
            if (strPhone.Length == 10)
            {
                return "1" + strPhone;
            }
            return strPhone;
        }

        public static string formatCur(double cur)
        {
            CultureInfo culture = new CultureInfo("en-US");
            return cur.ToString("C", culture);
        }
        public static bool refundPossible(TransactionPubInfo transaction)
        {
            RefundInfo info = new RefundInfo(transaction);
            return info.RefundPossible;
        }
    }

}
