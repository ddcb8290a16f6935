using System.Globalization;

namespace Mileria.SOLNORIA.Utility {
  /// <summary>
  /// Number format info
  /// </summary>
  public class SOLNORIANumberFormat {
    // Methods
    private SOLNORIANumberFormat() {
    }

    /// <summary>
    /// Initialize the number format info 
    /// </summary>
    private static NumberFormatInfo InitNumberFormatInfo() {
      // Only the current culture's decimal separator, group separator and negative sign are
      // overridden; the other fields still follow the machine's culture.
      NumberFormatInfo info = NumberFormatInfo.CurrentInfo.Clone() as NumberFormatInfo;
      // Pinning these symbols keeps values like "1,234.5" and "-3" written and parsed the same on
      // every machine.
      info.NumberDecimalSeparator = ".";
      info.NumberGroupSeparator = ",";
      info.NegativeSign = "-";
      return info;
    }

    /// <summary>
    /// Number format info
    /// </summary>
    public static readonly NumberFormatInfo DefaultInfo = InitNumberFormatInfo();
  }
}
