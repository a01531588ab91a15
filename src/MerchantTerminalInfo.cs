/*
 * Flags for the payment types a merchant accepts and whether multiple currencies are allowed.
 */
namespace QuadeRio.Shared
{
    public class MerchantTerminalInfo
    {
        public bool CCActive { get; set; }

        public bool ACHActive { get; set; }

        public bool MultiCurrency { get; set; }
    }
}
