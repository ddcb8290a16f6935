/*
 * Holds integer codes that distinguish user structures (0) from unit FB structures (1).
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
  /// <summary>
  /// 構造体の定義の種類
  /// </summary>
  public class StructureType
  {
		public static int StructureTypeUser = 0;
		public static int StructureTypeUnitFB = 1;
  }
}
