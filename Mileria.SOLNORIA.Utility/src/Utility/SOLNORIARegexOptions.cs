using System.Text.RegularExpressions;

namespace Mileria.SOLNORIA.Utility {
  /// <summary>
  /// Provides regular expression options.
  /// </summary>
  public class SOLNORIARegexOptions {
    /// <summary>
    /// The private constructor blocks instances; only the static options field is meant to be used.
    /// </summary>
    private SOLNORIARegexOptions() {
    }

    /// <summary>
    /// Get the options for ignoring case, matching invariant culture
    /// </summary>
    private static RegexOptions GetIgnoreCase() {
      // CultureInvariant keeps case-insensitive matching from following the machine's culture
      // rules, so patterns match the same everywhere.
      return RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
    }

    /// <summary>
    /// Case-insensitive, culture-invariant regular expression options
    /// </summary>
    public static readonly RegexOptions IgnoreCase = GetIgnoreCase();
  }
}
