/*
 * Sets a custom resource string in both the shared and the SyntaxEditor resource classes in one
 * call. It routes upper-casing and comparison through static delegates that the host assigns.
 */
using System.Windows.Forms;

namespace Mileria.TextEditCtrl {
  public delegate string SetToUpperDelegate(string target);
  public delegate int SetCompareDelegate(string fsttext, string sndtext, bool ignore);

  public class ResourceSwitcher {

    public static void SetCustomString(string name, string value) {
           ActiproSoftware.Products.Shared.SR.SetCustomString(name, value);
           ActiproSoftware.Products.SyntaxEditor.SR.SetCustomString(name, value);
    }

    public static SetToUpperDelegate SetToUpper { get; set; }
    /// <summary>
    /// Invokes SetToUpper directly, so the delegate must be assigned first; invoking a null
    /// delegate throws.
    /// </summary>
    public static string ToUpper(string target) { return SetToUpper(target); }
    public static SetCompareDelegate SetCompare { get; set; }
    /// <summary>
    /// An instance method that still uses the static SetCompare shared by every instance, so that
    /// delegate must also be assigned first.
    /// </summary>
    public int Compare(string fsttext, string sndtext, bool ignore) {
      return SetCompare(fsttext, sndtext, ignore);
    }
  }
}
