using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.ConfigBase.Interface
{
    /// <summary>
    /// Each Can method gives the menu state for its command, and the int methods carry it out; the
    /// host is expected to query the state before calling.
    /// </summary>
    public interface IBaseMenuExternalNotify
    {
        MenuStatus CanCut();
        MenuStatus CanCopy();
        MenuStatus CanPaste();
        MenuStatus CanSelectAll();
        MenuStatus CanDelete();
        MenuStatus CanTopMost();
        MenuStatus CanBottom();

        /// <summary>
        /// 「CPU割当・プロジェクト割当」
        /// </summary>
        MenuStatus CanAllocationOfEquipmentAndProject();

        /// <summary>
        /// 新規プロジェクト作成
        /// </summary>
        MenuStatus CanCreateProject();

        /// <summary>
        /// 設定ファイル名を付けて保存
        /// </summary>
        MenuStatus CanExportProject();

        /// <summary>
        /// 設定ファイルを開く
        /// </summary>
        MenuStatus CanOpenProject();

        MenuStatus CanOpenBuiltinIO();

        /// <summary>
        /// CC-Link設定（内蔵CC-Link局設定）
        /// </summary>
        MenuStatus CanOpenBuiltinCCLink();

        MenuStatus CanOpenDisplayUnit();

        MenuStatus CanReturnNetworkConfig();

        MenuStatus CanReplaceUnit();

        MenuStatus CanChangeUnit();

        MenuStatus CanCheckSystemPower();

        MenuStatus CanSystemConfig();

        MenuStatus CanOpenReadingWindow();

        MenuStatus CanOpenWritingWindow();

        MenuStatus CanOpenVerifyingWindow();

        MenuStatus CanDetectRConfigData();

        MenuStatus CanSetParameter();

        MenuStatus CanCheckParameter();

        MenuStatus CanSystemSettingDetailed();

        MenuStatus CanSystemParameterWindow();


        MenuStatus CanUnitTopXYInputAll();

        MenuStatus CanUnitDefaultPointInputAll();


        MenuStatus CanUnitProperty();
        MenuStatus CanUndo();
        MenuStatus CanRedo();
        MenuStatus CanZoom();
        MenuStatus CanUnitInformation();

        /// <summary>
        /// 切り取り
        /// </summary>
        int CutObject();

        /// <summary>
        /// 複製
        /// </summary>
        int CopyObject();

        /// <summary>
        /// 貼り付け
        /// </summary>
        int PasteObject();

        /// <summary>
        /// すべて選択
        /// </summary>
        int SelectAllObject();

        /// <summary>
        /// 削除
        /// </summary>
        int DeleteObject();

        /// <summary>
        /// オーダー設定
        /// </summary>
        int SetOrder(OrderMode eMode);

        /// <summary>
        /// アンドゥ
        /// </summary>
        int Undo();

        /// <summary>
        /// コメント入力
        /// </summary>
        int ActivateToolText();

        /// <summary>
        /// 直線作成
        /// </summary>
        int ActivateToolLine();

        /// <summary>
        /// 楕円作成
        /// </summary>
        int ActivateToolEllipse();

        /// <summary>
        /// 矩形作成
        /// </summary>
        int ActivateToolRectangle();

        /// <summary>
        /// ネットワークケーブル作成
        /// </summary>
        int ActivateToolNetworkCable(LineMode eMode);

        /// <summary>
        /// D‐SUBケーブル作成
        /// </summary>
        int ActivateToolSerialCable(LineMode eMode);

        /// <summary>
        /// ツールはデフォルトの状態にします。
        /// </summary>
        int CancelActiveTool();

        /// <summary>
        /// ユニット情報
        /// </summary>
        int ShowUnitProperty();

        /// <summary>
        /// リドゥ
        /// </summary>
        int Redo();

        /// <summary>
        /// 設定ウインドウを開く
        /// </summary>
        int OpenConfigWindow();

        /// <summary>
        /// 自動ベリファイウインドウを開く
        /// </summary>
        int AutoVerifying();

        /// <summary>
        /// 自動ベリファイの可否
        /// </summary>
        MenuStatus CanOpenAutoVerifying();

        /// <summary>
        /// Ethernetの設定ウインドウを開く
        /// </summary>
        int OpenEthernetConfigWindow();

        /// <summary>
        /// CC-IEF Fieldの設定ウィンドウを開く
        /// </summary>
        int OpenCCIEFieldConfigWindow();

        /// <summary>
        /// CC-IEF Basicの設定ウィンドウを開く
        /// </summary>
        int OpenCCIEFBasicConfigWindow();
    }
}
