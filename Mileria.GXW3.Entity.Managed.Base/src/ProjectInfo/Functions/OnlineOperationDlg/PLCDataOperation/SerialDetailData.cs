/*
 * Holds one serial communication unit's name and the value of the radio button chosen for it. The
 * parameterless constructor sets an empty name and 0, and the two-argument one stores what it is
 * given.
 */
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// シリアル通信詳細データ
    /// </summary>
    public class SerialDetailData
    {
        public string szUnitName;					// ユニット名
        public int lRadiobuttonSelectedValue;		// 押下されたラジオボタン情報

        public SerialDetailData(string _szUnitName, int	_lRadiobuttonSelectedValue)
        {
            szUnitName = _szUnitName;
            lRadiobuttonSelectedValue = _lRadiobuttonSelectedValue;
        }

        public SerialDetailData()
        {
            // MC化時に追加
            szUnitName = "";				// シリアル通信詳細データ
            lRadiobuttonSelectedValue = 0;
        }
    }


}
