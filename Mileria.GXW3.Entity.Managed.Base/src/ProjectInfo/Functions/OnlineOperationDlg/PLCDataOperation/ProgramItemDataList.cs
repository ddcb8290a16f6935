/*
 * Groups program entries for one CPU type, with a flag that turns the checks on all program names
 * on or off together; ItemDataList starts null.
 */
using System.Collections.Generic;


namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// プログラムアイテムデータリスト
    /// </summary>
    public class ProgramItemDataList
    {
        public int iCpuType;						// CPUタイプ
        public List<ProgramItemData> ItemDataList;		// プログラムアイテムデータリスト
        public bool bSameCheck;						// プログラム名まとめて、チェックオンオフ
    }
}
