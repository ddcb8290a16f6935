namespace Mileria.GXW3.Utility.Managed.ProfileAnalyzer
{
    /// <summary>The comparison a handshaking condition makes between its address's value and the condition value.</summary>
    public enum EOPERATORTYPE
    {
        OPERATOR_EQUAL
    }
}
