#region "USING"
using syroBex.Navigator.Config.MSFData;
using System.Collections.Generic;
#endregion  //USING

namespace syroBex.Navigator.QnXUnitConfig.Interface
{
    /// <summary>QnXUnitConfig用の伝播可能なメニュー外部通知機能インタフェース</summary>
    public interface IQnXMenuExternalNotify : ConfigBase.Interface.IBaseMenuExternalNotify
    {
        /// <summary>予約可能コマンドの状態を取得する</summary>
        /// <returns>予約可能コマンドの状態を取得する</returns>
        MenuStatus CanSetReserve();

        /// <summary>マルチCPUパラメータ設定の状態を取得する</summary>
        /// <returns>マルチCPUパラメータ設定の状態を取得する</returns>
        MenuStatus CanSetMultiCPUParam();

        /// <summary>I/O割付コマンドの状態を取得する</summary>
        /// <returns>I/O割付コマンドの状態を取得する</returns>
        MenuStatus CanSetIOAssign();

        /// <summary>CC-IE制御コマンドの状態を取得する</summary>
        /// <returns>CC-IE制御コマンドの状態を取得する</returns>
        MenuStatus CanSetCCIEControlAssign();

        /// <summary>パラメータチェック（GPパラメータ読出し）コマンドの状態を取得する</summary>
        /// <returns>パラメータチェック（GPパラメータ読出し）の状態を取得する</returns>
        MenuStatus CanParameterImport();

        /// <summary>ネットワーク間共通デバイス設定の状態を取得する</summary>
        /// <returns>ネットワーク間共通デバイス設定の状態を取得する</returns>
        MenuStatus CanSetSystemLabelCommonDevice();

        /// <summary>シンクロ同期ユニット設定の状態を取得する</summary>
        /// <returns>シンクロ同期ユニット設定の状態を取得する</returns>
        MenuStatus CanSetSynchronousUnits();

        /// <summary>予約コマンドを実行する</summary>
        /// <returns>成功なら0,失敗なら非0</returns>
        int ReserveObject();

        /// <summary>マルチCPUパラメータ設定コマンドを実行する</summary>
        /// <returns>成功なら0,失敗なら非0</returns>
        int OnCommandMultiCPUParameter();

        /// <summary>対象オブジェクトID以下のオブジェクトリストを取得する（Shiftを含める・Shiftを含めない自動判定を含む）</summary>
        /// <param name="uiObjectID">オブジェクトID</param>
        /// <returns>対象オブジェクトID以下のオブジェクトリスト</returns>
        List<SCObject> GetConnectObjects(uint uiObjectID);

        /// <summary>システム構成図上のCPUユニットオブジェクトがCC-IE制御コマンド可能かを取得する</summary>
        /// <returns>システム構成図上のCPUユニットオブジェクトがCC-IE制御コマンド可能かを取得する</returns>
        uint GetConnectCCIEControlUnitObjectID();

        /// <summary>ユニット変更コマンドを実行する</summary>
        /// <returns>成功なら0,失敗なら非0</returns>
        int OnChangeUnit();

        /// <summary>対象オブジェクトID以下のオブジェクトをユニットとして置換える</summary>
        /// <param name="pCsSharedUnitListAllInfo">お気に入りファイルリストの情報クラス</param>
        /// <param name="listObjectIDArray">オブジェクトIDリスト</param>
        /// <param name="bBaseChangeFlagt">ユニット変更実行時Flag</param>
        /// <returns>成功なら0,失敗なら非0</returns>
        int OnChageUnit(SharedUnitListAllInfo pCsSharedUnitListAllInfo, List<uint> listObjectIDArray, bool bBaseChangeFlagt);

        /// <summary>MELSECNET/H制御ユニットオブジェクト割付の状態を取得する</summary>
        /// <returns>MELSECNET/H制御ユニットオブジェクト割付の状態を取得する</returns>
        MenuStatus CanSetMelsecNetHAssign();

        /// <summary>システム構成図上のProCPUがCC-IE制御コマンド可能かを取得する</summary>
        /// <returns>システム構成図上のProCPUがCC-IE制御コマンド可能かを取得する</returns>
        uint GetConnectMelsecNetHUnitObjectID();

        /// <summary> ECADImportコマンドの状態を取得する</summary>
        /// <returns>ECADImportコマンドの状態を取得する</returns>
        MenuStatus CanECADImport();

        /// <summary> ECADExportコマンドの状態を取得する</summary>
        /// <returns>ECADExportコマンドの状態を取得する</returns>
        MenuStatus CanECADExport();

        /// <summary>ラベル情報編集の状態を取得する</summary>
        /// <returns>ラベル情報編集コマンドの状態を取得する</returns>
        MenuStatus CanLabelInfoEdit();

        /// <summary>ラベル情報反映コマンドの状態を取得する</summary>
        /// <returns>ラベル情報反映コマンドの状態を取得する</returns>
        MenuStatus CanLabelReflect();
    }
}
