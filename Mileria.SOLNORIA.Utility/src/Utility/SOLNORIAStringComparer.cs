using System;

namespace Mileria.SOLNORIA.Utility {
  /// <summary>
  /// String comparer
  /// </summary>
  public class SOLNORIAStringComparer {
    /// <summary>
    /// The private constructor blocks instances; callers use the static comparer field.
    /// </summary>
    private SOLNORIAStringComparer() {
    }

    /// <summary>
    /// string comparize rule based on the current invariant culture by using case-insensitive search(Ignore case)
    /// </summary>
    private static StringComparer GetCurrentCultureIgnoreCase() {
      // The invariant comparer ignores case the same way on every machine, so lookups keyed by it
      // stay consistent.
      return StringComparer.InvariantCultureIgnoreCase;
    }
    /// <summary>
    /// string comparize rule based on the current invariant culture by using case-insensitive search(Ignore case)
    /// </summary>
    public static readonly StringComparer CurrentCultureIgnoreCase = GetCurrentCultureIgnoreCase();


  }
}
