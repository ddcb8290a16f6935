namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
  /// <summary>
  /// 構造体の定義の種類
  /// </summary>
  public class StructureType
  {
		public static int StructureTypeUser = StructureTypeUser;
		public static int StructureTypeUnitFB = StructureTypeUnitFB;
  }
}
