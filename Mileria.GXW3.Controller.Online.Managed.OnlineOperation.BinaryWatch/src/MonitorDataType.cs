namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.BinaryWatch
{
    /// <summary>
    /// The kind of a label the binary watch monitors (BinaryWatchInfo.iDNaviType), numbered as the
    /// dialog's navigation types (DNaviType: bit, word, double word, quad word, string, bit array).
    /// </summary>
    public enum MonitorDataType
    {
        Bit = 0,
        DoubleWord = 2,
        RealValue = 3,
        String = 4,
        BitArray = 5,
    }
}
