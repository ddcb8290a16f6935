namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TransitionTypeChanging
{
  /// <summary>
  /// Classification IDs of the transition type changing settings (the folder under the project and
  /// its data element), in the project information range beside the others.
  /// </summary>
  public struct Types
  {
    public static uint TransitionTypeChangingFolder = 0x02102801;
    public static uint TransitionTypeChangingData = 0x02102803;
  };
}
