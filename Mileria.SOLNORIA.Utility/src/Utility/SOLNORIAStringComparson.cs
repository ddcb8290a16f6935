using System;

namespace Mileria.SOLNORIA.Utility {
  /// <summary>
  /// String compare method
  /// </summary>
  public class SOLNORIAStringComparson {
    /// <summary>
    /// The private constructor blocks instances; only the static field is exposed.
    /// </summary>
    private SOLNORIAStringComparson() {
    }

    /// <summary>
    /// string comparison rule based on the invariant culture with ignore case
    /// </summary>
    private static StringComparison GetCurrentCultureIgnoreCase() {
      // Despite the name, this is invariant and not current culture, so comparisons give identical
      // results on every machine.
      return StringComparison.InvariantCultureIgnoreCase;
    }

    /// <summary>
    /// string comparison rule based on the current invariant culture by using case-insensitive search
    /// </summary>
    public static readonly StringComparison CurrentCultureIgnoreCase = GetCurrentCultureIgnoreCase();
  }
}
