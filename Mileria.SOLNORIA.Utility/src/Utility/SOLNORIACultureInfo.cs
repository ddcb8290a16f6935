using System.Globalization;

namespace Mileria.SOLNORIA.Utility {
  /// <summary>
  /// SOLNORIA Culture information
  /// </summary>
  public class SOLNORIACultureInfo {
    // Methods

    private SOLNORIACultureInfo() {
    }

    /// <summary>
    /// Get the invariant culture
    /// </summary>
    private static CultureInfo GetCurrentCulture() {
      // The invariant culture is returned despite the name, so formatting and parsing stay
      // identical on every machine.
      return CultureInfo.InvariantCulture;
    }

    /// <summary>
    /// Culture info of the invariant culture
    /// </summary>
    public static readonly CultureInfo CurrentCulture = GetCurrentCulture();

  }
}
