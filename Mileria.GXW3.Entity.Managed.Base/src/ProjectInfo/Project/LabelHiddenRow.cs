/*
 * Fixes row numbers, row ids and label names for three rows; the row ids are negative (-1, -2, -3)
 * while the row numbers are 0, 5121 and 5122.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public class LabelHiddenRow
    {
        public static int Rowno_FunctionReturnType = 0;
        public static int Rowno_En = 5121;
        public static int Rowno_Eno = 5122;
        public static int RowId_FunctionReturnType = -1;
        public static int RowId_En = -2;
        public static int RowId_Eno = -3;
        public static string Labelname_En = "EN";
        public static string Labelname_Eno = "ENO";
    }
}
