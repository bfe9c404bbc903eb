namespace KETOAN
{
    /// <summary>The tables that the voucher forms name through the enum (ALL_TABLE.CTKT.ToString() is "CTKT").</summary>
    public enum ALL_TABLE
    {
        CTKT
    }
}
