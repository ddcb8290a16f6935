namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 伝送速度
    /// </summary>
    internal static class SafetyCommunicationTransmissionSpeed
     {
      /// <summary>1Gbps</summary>
      public const int TransmissionSpeed1Gbps = 0;
      
      /// <summary>100Mbps</summary>
      public const int TransmissionSpeed100Mbps = 1;
    }
}
