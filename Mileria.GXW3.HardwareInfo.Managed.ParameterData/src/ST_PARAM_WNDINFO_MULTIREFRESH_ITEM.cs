/*
 * Holds one multi-refresh settings item. It stores an ID and name, node numbers for three
 * placements (the base node, the END one and the I45 one), a record count and serial number limit,
 * three XY numbers, a header column width, and the texts shown in the settings display. All
 * members are value types or strings, so the copy constructor's field-by-field assignment already
 * gives an independent copy, with no lists to rebuild. Clear sets every number to 0 and every
 * string to empty.
 */
namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// ParamBlock 共通定義構造体
    /// </summary>
    /// <remarks>
    /// マルチパラメータブロックサポートに係る定義を行う
    /// ・難読化対象外
    /// </remarks>
    public struct ST_PARAM_WNDINFO_MULTIREFRESH_ITEM
    {
        /// <summary>
        /// Item ID
        /// </summary>
        public uint dwItemID;

        /// <summary>
        /// Item Name
        /// </summary>
        public string szItemName;

        /// <summary>
        /// 編置先のNode ID
        /// </summary>
        public uint dwNodeID;

        /// <summary>
        /// 編置先が末尾のNode ID
        /// </summary>
        /// <remarks>
        /// ・指定ブロックがEND以降に配置される場合(割特外は空白）
        /// 　END以外の選択ができないように制限されているためEND固定
        /// </remarks>
        public uint dwNodeID_END;

        /// <summary>
        /// 編置先がI45上のNode ID
        /// </summary>
        /// <remarks>
        /// ・指定ブロックがI45以降に配置される場合(割特外は空白)
        /// 　END以外の選択ができないように制限されているためI45固定
        /// </remarks>
        public uint dwNodeID_I45;

        /// <summary>
        /// レコード数
        /// </summary>
        public uint dwRecordCount;

        /// <summary>
        /// シリアルNo最大値
        /// </summary>
        public uint dwSerialNoMax;

        /// <summary>
        /// XY拡張型番(Input)
        /// </summary>
        public uint dwXYNo_2;

        /// <summary>
        /// XY拡張型番(Output)
        /// </summary>
        public uint dwXYNo_3;

        /// <summary>
        /// インテリジェント(特殊)
        /// </summary>
        public uint dwXYNo_4;

        /// <summary>
        /// ヘッダー表示カラム幅
        /// </summary>
        public uint dwHeaderColWidth;

        /// <summary>
        /// 表示設定
        /// </summary>
        public string szDescriptionDisplaySetting;

        /// <summary>
        /// 合計点数
        /// </summary>
        public string szDescriptionSerialTotalPoint;

        /// <summary>
        /// シリアルNo
        /// </summary>
        public string szDescriptionSerialNo;

        /// <summary>
        /// デバイス名/ラベル名接続置数が末尾の場合
        /// </summary>
        public string szDescriptionDeviceLabel_END;

        /// <summary>
        /// デバイス名/ラベル名接続置数がI45の場合
        /// </summary>
        public string szDescriptionDeviceLabel_I45;

        /// <summary>
        /// メモリ先頭番地接続置数が末尾の場合
        /// </summary>
        public string szTopStringMemoryOffset_END;

        /// <summary>
        /// メモリ先頭番地接続置数がI45の場合
        /// </summary>
        public string szTopStringMemoryOffset_I45;

        /// <summary>
        /// 使用デバイス(↑の選択状態に応じて文言を切り替え)
        /// </summary>
        public string szUseDeviceString;

        /// <summary>
        /// メモリ確保をする際の説明文
        /// </summary>
        public string szDescriptionDisplayMemoryAssign;

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_MULTIREFRESH_ITEM(ST_PARAM_WNDINFO_MULTIREFRESH_ITEM src)
        {
            // Gives the same result as plain struct assignment, since strings are immutable and
            // shared references cause no aliasing. A new field has to be added both here and in
            // Clear to be copied and reset.
            this.dwItemID = src.dwItemID;
		    this.szItemName = src.szItemName;

            this.dwNodeID = src.dwNodeID;                 // 装置先頭は途中でずれない。
            this.dwNodeID_END = src.dwNodeID_END;         // 装置先頭は途中でずれない。
            this.dwNodeID_I45 = src.dwNodeID_I45;         // 装置先頭は途中でずれない。

		    this.dwRecordCount = src.dwRecordCount;
		    this.dwSerialNoMax = src.dwSerialNoMax;

		    this.dwXYNo_2 = src.dwXYNo_2;
            this.dwXYNo_3 = src.dwXYNo_3;
            this.dwXYNo_4 = src.dwXYNo_4;
		    this.dwHeaderColWidth = src.dwHeaderColWidth;

		    // The nine description and label strings are copied as references, so a src made by
		    // default(...) passes its nulls through unchanged, whereas Clear gives empty strings.
		    this.szDescriptionDisplaySetting = src.szDescriptionDisplaySetting;
		    this.szDescriptionSerialTotalPoint = src.szDescriptionSerialTotalPoint;
		    this.szDescriptionSerialNo = src.szDescriptionSerialNo;
		    this.szDescriptionDeviceLabel_END = src.szDescriptionDeviceLabel_END;
		    this.szDescriptionDeviceLabel_I45 = src.szDescriptionDeviceLabel_I45;
		    this.szTopStringMemoryOffset_END = src.szTopStringMemoryOffset_END;
		    this.szTopStringMemoryOffset_I45 = src.szTopStringMemoryOffset_I45;
		    this.szUseDeviceString = src.szUseDeviceString;
            this.szDescriptionDisplayMemoryAssign = src.szDescriptionDisplayMemoryAssign;
        }

        /// <summary>
        /// Resets to values equal to default(ST_PARAM_WNDINFO_MULTIREFRESH_ITEM), except that
        /// strings become empty instead of null, so string members can be read or concatenated
        /// without a null check.
        /// </summary>
        public void Clear()
        {
            dwItemID = 0;
            szItemName = "";

            dwNodeID = 0;
            dwNodeID_END = 0;
          	dwNodeID_I45 = 0;

            // dwRecordCount and dwSerialNoMax are independent fields; nothing here keeps the
            // serial limit related to the record count.
            dwRecordCount = 0;
            dwSerialNoMax = 0;

            dwXYNo_2 = 0;
            dwXYNo_3 = 0;
            dwXYNo_4 = 0;

            dwHeaderColWidth = 0;
            szDescriptionDisplaySetting = "";
            szDescriptionSerialTotalPoint = "";
            szDescriptionSerialNo = "";
            szDescriptionDeviceLabel_END = "";
            szDescriptionDeviceLabel_I45 = "";
            szTopStringMemoryOffset_END = "";
            szTopStringMemoryOffset_I45 = "";
            szUseDeviceString = "";
            szDescriptionDisplayMemoryAssign = "";
        }
    }
}
