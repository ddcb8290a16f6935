/*
 * Names the find/replace search modes with the fixed values 0, 1 and 2.
 */
namespace ActiproSoftware.SyntaxEditor {
  public enum FindReplaceSearchType {
    Normal = 0,
    RegularExpression = 1,
    Wildcard = 2,
  }
}
