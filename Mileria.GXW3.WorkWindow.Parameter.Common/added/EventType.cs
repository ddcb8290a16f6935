// Missing from this assembly's files: the parameter window's own EventType, in the form the
// PVD parameter layer (286, Mileria.GXW3.WorkWindow.PVDParameter.Common) carries it.
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public enum EventType
    {
        /// <summary>
        /// Values are explicit and contiguous from 0 to 22, so a new kind should take the next free
        /// number rather than reuse one.
        /// </summary>
        UpdateData                      = 0,	    //データ更新
        UpdateGuidance                  = 1,	    //ガイダンス更新
        ChgTreeSelection                = 2,	    //ポジション変更(クリック)
        UpdateParameterTree		        = 3,	    //ツリーデータ変更(インスタンス数D201等)
        Reinitialize				    = 4,	    //再初期化
        UpdateTreeStatus			    = 5,	    //TreeView Status の状態を更新します
        ShowContextMenu			        = 6,        //コンテキストメニュー有効化無効化
        ClearOperationData		        = 7,        //操作データクリア
        JumpCell					    = 8,        //指定したセルにジャンプする
        SetFocusGrid				    = 9,        //グリッドにフォーカスをあてます
        UpdateGrid				        = 10,       //グリッド情報を更新します
        Undo					        = 11,       //Undo
        Redo					        = 12,       //Redo
        Cut					            = 13,       //Cut
        Copy					        = 14,       //Copy
        Paste					        = 15,       //Paste
        RegistNodeEdittingValue	        = 16,       //ノード編集値 EddittingValue を登録する
        /// <summary>
        /// Object marks an event whose meaning belongs to the individual plug-in, not to the shared
        /// set.
        /// </summary>
        Object					        = 17,       //固体依存イベント
        UpdateNavigationTreeStatus      = 18,       // Navigation TreeView Status の状態を更新します
        /// <summary>
        /// Asks whether the current parameter state can be discarded, for example before switching
        /// away from it.
        /// </summary>
        CheckCanDiscardParameterState   = 19,       // パラメータの状態をチェックします
        ChangeFolderFilter              = 20,       // フォルダフィルター変更
        ChangeEditorParts               = 21,       // パラメータ画面を切り替えます(ネットワークパラメータ編集→デバイス-ルート-ロングアドレス)
        /// <summary>
        /// Tells the framework whether this plug-in holds actual parameter data.
        /// </summary>
        NotifyDataExistance             = 22,       //フレームワークに対し当該プラグインがパラメータ実体を保持しているかを通知します
        ActiveParameter = 23,
        AddCooperateNodeOperationData = 24,
        ChangeValiableItem = 25,
        ConfirmUnitConfigEditor = 26,
        DeviceAreaSet = 27,
        ItemChanged = 28,
        RegistOperationData = 29,
        RestoreDefaultLinkPointExtendValue = 30,
        UpdateLinkConnection = 31,
        /// <summary>
        /// Names the memory card editor (244, another version) registers the same handlers under.
        /// </summary>
        ChangeTreeSelection = ChgTreeSelection,
        ReinitializeParamEditor = Reinitialize,
        UpdateParamTreeStatus = UpdateTreeStatus,
        DisplayContextMenu = ShowContextMenu,
        UpdateParamTree = UpdateParameterTree,
        LoadMemoryCard = ActiveParameter,
        /// <summary>The name the network editor (259, another version) registers its discard check under.</summary>
        ApplyEditingParameterState = CheckCanDiscardParameterState,
        /// <summary>The events 267's simple parameter editor and its item controller set and fire.</summary>
        CancelModifyData = 32,
        ChangeDeviceAreaEvent = 33,
        ChangeItemInvalid = 34,
        ChangeTab = 35,
        EditDeviceCancel = 36,
        ErrorOccurred = 37,
        JumpLinkConnection = 38,
        JumpPanelFocusForSelectItemEvent = 39,
        NotifyChangeDeviceAreaEvent = 40,
        NotifyRegistNodeIDs = 41,
        NotifyRegistOperationData = 42,
        OnDescription = 43,
        PressRepeatOperation = 44,
        PressUndoOperation = 45,
        RegistNodeIDs = 46,
        ReloadAttribute = 47,
        SetBasePasteCellRangeFormCategory = 48,
        SetCategory = 49,
        SetCopyTargetCellRangeFormCategory = 50,
        SetFocusFlexGrid = 51,
        SetForegroundItemCategory = 52,
        SetMoveTargetCellRangeFormCategory = 53,
        UpdateDesignAuthorization = 54,
        /// <summary>The system parameter dialog's multi-CPU editor hands its parent on this event.</summary>
        GetParent = 55,
        /// <summary>The events the built-in unit editor (013) fires at its parts editors.</summary>
        OnReInitAxis = 56,
        GetHighSpeedCoordinateMapping = 57,
        ReleaseHighSpeedCoordinateMapping = 58,
        /// <summary>The events 269's channel parameter editor (built-in unit channels) sets and fires.</summary>
        ChangeCategoryStatus = 59,
        ShowSubDialog = 60,
        SetRepeatStatusInterrupt = 61,
        ClearRepeatStatusInterrupt = 62,
        SetRepeatStatusCounter = 63,
        ClearRepeatStatusCounter = 64,
        SetRepeatStatusPulseMeasure = 65,
        ClearRepeatStatusPulseMeasure = 66,
        SetRepeatStatusPosition = 67,
        ClearRepeatStatusPosition = 68,
        SetOutputRepeatStatusPosition = 69,
        ClearOutputRepeatStatusPosition = 70,
        SetOutputRepeatStatusPWMOutput = 71,
        ClearOutputRepeatStatusPWMOutput = 72,
        NotifyCheckEditValueResult = 73,
        UpdateInputAnswerTime = 74,
        SetCommunicationCHNum = 75,
        CreateMainGridByAnotherSetBasicSetting = 76,
        HighSpeedIONotifyChange = 77,
        HighSpeedIONotifyChangeWithFunctionID = 78,
        ErrorClear = 79,
        PopUpItem = 80,
        EventType_ChangeReferenceTable = 81,
        EventType_ItemClear = 82,
        EventType_TempItemMove = 83,
        /// <summary>The boot file setting editor (269) fires this once its edited values are checked and registered.</summary>
        OnChangedEndEdit = 84,
        /// <summary>The latch configuration graph (269) takes the latch device total from this event.</summary>
        EVENT_LATCH_CONFIG_GRAPH_CHANGE_VALUE_LATCHDEV_HITOTAL = 85,
        /// <summary>Sets the device range editor's (269) device and latch begin numbers for the high-speed area.</summary>
        SetDeviceAreaToHiSpeed = 86,
        /// <summary>The network link refresh editor (269) answers this with the check of all its rows (ParamEventArgs.bParam1).</summary>
        Check_AllEditValue = 87,
        /// <summary>The multi-CPU refresh editor (309) fires this with its category ID after a jump, for the window to mark that category's title.</summary>
        EPD_UPDATEWNDSTRUCT = 88,
        /// <summary>The simple device communication editor (269) fires this before an import overwrites its settings.</summary>
        BeginChangeData = 89,
        /// <summary>The events 269's high-speed I/O setting dialog parts (ParamHighSpeedIODlgPartsCtrl) set and fire.</summary>
        DefinitionChanged = 90,
        EVENT_TYPE_PROP_CHANGED = 91,
        OperationStackChange = 92,
        EndEditOperation = 93,
        /// <summary>The events 269's high-speed I/O sub window editor (ParamHighSpeedIOSubDialogEditorControl) sets and fires.</summary>
        CLOSE_HSIOSUBWINDOW = 94,
        HIDE_HSIOSUBWINDOW = 95,
        UPDATE_HSSUBWINDOW = 96,
        DISABLED_HSIOEDITERWND = 97,
        /// <summary>The IE field network composition editor (269, NetCCLinkIEFieldControl): asked before a batch stores system data (ParamEventArgs.Object the node IDs; Cancel vetoes), fired after it swaps the unit configuration, and asked whether the configuration editor may open (ParamEventArgs.bParam1).</summary>
        EVENTTYPE_REGIST_OPERATIONDATA = 98,
        EVENTTYPE_NOTIFY_CHANGEUNITCONFIG = 99,
        EVENTTYPE_CONFIRM_MNETTRANSFERSETTING = 100,
        /// <summary>The IE nexus network composition editor (269, NetCCLinkIENexusControl) answers this with its safety communication's interval and cyclic time (a List of uint it fills).</summary>
        PARAMETER_GET_SAFETY_COM_INTERVAL_AND_CYCLICTIME = 101,
        /// <summary>The safety communication TSN editor (269) asks its network's host station number and station kind with this (a list the answer fills with the two).</summary>
        GetHostStationNoAndStationKind = 102,
        /// <summary>The device/label memory area editors (269): the accessor fires this once its edited values are written to the model.</summary>
        UpdateModelData = 103,
        /// <summary>The device/label memory area accessor (269) fires this at the connected element with the label device area switch, for the recommended sizes to be set.</summary>
        DeviceLabelChangeFixedValueSet = 104,
        /// <summary>The device/label memory area editor (FXV, 269) fires this when an import (RestoreEditOperation) has run.</summary>
        RestoreOperationCompleted = 105,
        /// <summary>The high-speed I/O dialog editor (269, ParamHighSpeedIODialogEditorControl): the counter selection it sends at close, the interpolation update it fires, the sub window it opens for every high-speed I/O, the counter method switch it handles and the error item it selects.</summary>
        HighSpeedIOSwitchSelection = 120,
        UpdateInterpolateString = 121,
        HighSpeedIOShowSubWindow = 122,
        SwitchingHighSpeedCounter = 123,
        SelectParameterErrorItem = 124,
    };
}
