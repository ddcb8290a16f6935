/*
 * Constants for the network interrupt settings: a string identifier for each network module kind,
 * a placeholder for an empty combo entry, and the numeric bases and lot sizes used when entering
 * values.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
  internal static class NetInterruptExt {
    /// <summary>
    /// Each identifier is matched as an exact string. Entries with an L prefix and the Redundant or
    /// ENCPU entries are kept apart from their base kinds.
    /// </summary>
    public const string CCIECtrl = "RJ71GP21";
    public const string CCIEField = "RJ71GF11";
    public const string CCIEField_LSeries = "LJ71GF11";
    public const string Ethernet = "RJ71EN71";
    public const string ENCPUCtrl = "ENCPUControl";
    public const string ENCPUField = "ENCPUField";
    public const string ENCPUEthernet = "ENCPUEther";
    public const string RedundantCtrl = "RedundantControl";
    public const string RedundantField = "RedundantField";
    public const string CCLink = "RJ61BT11";
    public const string CCLink_LSeries = "LJ61BT11";
    public const string MELSECNETH = "QJ71LP21";
    public const string QJ71NT11 = "QJ71NT11";
    public const string RMELSECNETH = "RJ71LP21";
    public const string RMELSECNETH_RJ71BR11 = "RJ71BR11";
    public const string RedundantRJ71LP21 = "RedundantRJ71LP21";
    public const string Ethernet_LSeries = "LJ71E71";
    public const string CCIEFieldMotion = "RD77GF";
    /// <summary>
    /// A single space rather than an empty string, so a blank combo entry still has a value of
    /// length one.
    /// </summary>
    public const string EmptyCombo = " ";
    /// <summary>
    /// These are the real bases, 10 and 16. NetInterruptRadix uses 0 and 1 as selectors for the
    /// same two notations, so the two sets of values cannot be swapped.
    /// </summary>
    public const ushort Radix10 = 10;
    public const ushort Radix16 = 16;
    public const ushort Lot0 = 0;
    public const ushort Lot1 = 1;
    public const ushort Lot16 = 16;
    public const ushort Lot255 = 255;
    public const byte IDevice = 0x66;
  }
}
