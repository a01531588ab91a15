namespace QuadeRio.Shared
{
    /// <summary>
    /// Gateway status and type strings grouped into the Zentelix status and type categories that
    /// Transaction and TransactionPubInfo read.
    /// </summary>
    public static class FieldEnums
    {
        public static string[] ZentelixSETTLEDStates { get; } = { "COMPLETE", "SETTLED" };
        public static string[] ZentelixREADYStates { get; } = { "READY", "CREATED", "AUTHORIZED", "CAPTURED" };
        public static string[] ZentelixVOIDStates { get; } = { "VOID", "CANCELLED" };
        public static string[] ZentelixDECLINEDStates { get; } = { "DECLINED", "FAILED", "RETURNED" };
        public static string[] ZentelixERRORStates { get; } = { "ERROR" };

        public static string[] ZentelixSALETypes { get; } = { "SALE" };
        public static string[] ZentelixREFUNDTypes { get; } = { "REFUND" };
        public static string[] ZentelixVOIDTypes { get; } = { "VOID" };
        public static string[] ZentelixCREDITTypes { get; } = { "CREDIT" };
        public static string[] ZentelixERRORTypes { get; } = { "ERROR" };
    }
}
