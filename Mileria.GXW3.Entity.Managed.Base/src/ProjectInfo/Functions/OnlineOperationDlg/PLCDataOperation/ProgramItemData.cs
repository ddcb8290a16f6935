/*
 * One program's entry: its name, the display limit for running subroutines, and their step count.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// プログラムアイテムデータ
    /// </summary>
    public class ProgramItemData
    {
        public string strProgramName;							// プログラム名称
        public int lRange;										// RUN進行中のサブルーチン表示上限
        public int lRunStep;									// ランニングサブルーチンステップ数
    }
}
