/*
 * Edits a parameter whose value is a device name string. TryParse checks the text with
 * CDeviceAnalyzerProxy and normalizes it, and SetValueString hands the normalized name, or the
 * original text when it is not a device, to the base string implementation. The
 * NotifyChangeForHighSpeedIO override acts only for unit kind HighSpeedIO21001. It sends group 1
 * items a notification carrying the X device offset, and other groups one carrying only node and
 * ValueIndex. GetDeviceOffset turns an X device name into an offset within the element's X range
 * and returns 99 on every failure.
 */
using System;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using System.Text.RegularExpressions;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// [系] 値が文字列型かつデバイス名の処理を含んでいるParameterChannelItemInfoクラス
	/// </summary>
	class ParameterChannelItemInfoDeviceString : ParameterChannelItemInfoString
	{
        /// <summary>
        /// The GroupID that selects the base-setting path in NotifyChangeForHighSpeedIO; every
        /// other group takes the position data path.
        /// </summary>
        private const ushort HSIOPosGroupID = 1;
        /// <summary>
        /// ValueIndex values 100 and 32 are the only position data entries whose notifications may
        /// request a grid update.
        /// </summary>
        private const uint HSIOPosDataDevUseNum = 100;
        private const uint HSIOPosDataDevUnuseNum = 32;
        private const uint HSIOPosDataColNum = 11;
        /// <summary>
        /// Index 0 holds the device letter and the number starts at index 1, so exactly one leading
        /// character is split off.
        /// </summary>
        private const int EnStartPosIdx = 0;
        private const int NumStartPosIdx = 1;
        private const int DeviceFirstStringLength = 1;
        /// <summary>
        /// X is the only letter GetDeviceOffset accepts.
        /// </summary>
        private const string DeviceNameD = "D";
        private const string DeviceNameR = "R";
        private const string DeviceNameI = "X";
        private const int InterruptMaxCount = 6;
        /// <summary>ハイスピードIO基本設定情報のGroupID</summary>
        private const ushort HSIOInputCheckGroupID = 3;
        /// <summary>ハイスピードIO基本設定情報のGroupID</summary>
        private const ushort HSIOOnputCheckGroupID = 4;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="EventTransferInstance">EventTransferのインスタンス</param>
		public ParameterChannelItemInfoDeviceString(EventTransfer EventTransferInstance) :
				base(EventTransferInstance)
		{

		}
		/// <summary>
		/// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
		/// バッファに保持しているデバイスと異なる場合に通知処理を行う。
		/// ElementIDが同じで、NodeID、ValueIndexが同じ時にイベントを実行。
		/// </summary>
		/// <param name="szValue">
		/// ハイスピードIO判定関連XMLに記載されたデバイス名文字列</param>
		/// <param name="bGridUpdateFlg">
		/// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
		/// MainGridを更新するかどうかのフラグ</param>
		/// <param name="bCancel">   キャンセル時のフラグ</param>
		public override  void NotifyChangeForHighSpeedIO(string szValue, bool bGridUpdateFlg, bool bCancel)
        {
        	// Both branches require unit kind HighSpeedIO21001; for any other kind nothing is
        	// sent.
        	if("HighSpeedIO21001" == UnitKind
        	   && HSIOPosGroupID != GroupID) {
	            this.NotifyChangeForHighSpeedIOPosData(szValue, bGridUpdateFlg, bCancel);
	            return;
        	}
        	// Group 1 items send the X device offset through NotifyChangeForHighSpeedIOPosBase,
        	// which checks listener registration first.
        	if("HighSpeedIO21001" == UnitKind
        	   && HSIOPosGroupID == GroupID) {
	            this.NotifyChangeForHighSpeedIOPosBase(szValue, bGridUpdateFlg, bCancel);
	            return;
			}
        }
        /// <summary>
        /// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
        /// バッファに保持しているデバイスと異なる場合に通知処理を行う。
        /// ElementIDが同じで、NodeID、ValueIndexが同じ時にイベントを実行。
        /// </summary>
        /// <param name="szValue">
        /// ハイスピードIO判定関連XMLに記載されたデバイス名文字列</param>
        /// <param name="bGridUpdateFlg">
        /// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
        /// MainGridを更新するかどうかのフラグ</param>
        /// <param name="bCancel">   キャンセルをおこなったときのフラグ</param>
        private  void NotifyChangeForHighSpeedIOPosData(string szValue, bool bGridUpdateFlg, bool bCancel)
        {
            bool	bResult = false;
            ParamEventArgs cEventArgs;

            //ハイスピードIO関連のXMLファイル内のノードID格納コレクションから
            //当該NodeIDが存在していなかった場合は
            //当該処理を終了する。
            foreach(Tuple<uint,ushort> tupleElement in m_dwHighSpeedIONodeIDList) {
                if(tupleElement.Item1 == NodeID) {
                    bResult = true;
                    break;
                }
            }
            if(!bResult) {
                //ハイスピードIO関連のXMLファイル内のノードID格納コレクションに
                //当該当ノードIDが存在していない場合は処理を抜ける
                return;
            }
            if ("" != szValue && "-" != szValue)
            {
                string	sszDeviceString = szValue.Substring(EnStartPosIdx, DeviceFirstStringLength);
                int	iStartPos = Convert.ToInt32(szValue.Substring(NumStartPosIdx, ((szValue.Length) - 1)));
                if(DeviceNameD == sszDeviceString)
                {
                    Convert.ToUInt32( ( 7999 - iStartPos - 5 ) / InterruptMaxCount + 1);
                }
                else if(DeviceNameR == sszDeviceString)
                {
                    Convert.ToUInt32( ( 32767 - iStartPos - 5 ) / InterruptMaxCount + 1);
                }
            }
            //二重配置処理でハイスピードIO関連のXMLファイル内の
            //当該当ノードIDが存在しているri-dlmanにノードID内に
            //本件の通知処理を登録しているパーツのGridItemパーツのMainGridを更新する
            cEventArgs = new ParamEventArgs();
            // This payload starts from a fresh ParamEventArgs with no value set, and no
            // registration check is made before firing. dwParam3 becomes 4 for HighSpeedIO21001,
            // the only kind that reaches this method.
            cEventArgs.dwParam1 = NodeID;
            cEventArgs.iParam1 = (int)ValueIndex;
            // A grid update is requested only when ValueIndex is 32 or 100 and the caller asked
            // for one; any other index sends 0.
            if((HSIOPosDataDevUnuseNum == ValueIndex|| HSIOPosDataDevUseNum == ValueIndex) && bGridUpdateFlg == true)
            {
                //グリッドを更新
                cEventArgs.dwParam2 = 1;
            }
            else
            {
                //グリッドを未更新
                cEventArgs.dwParam2 = 0;
            }
            if("HighSpeedIO21001".Equals(UnitKind))
            {
                cEventArgs.dwParam3 = 4;
            }
            //二重配置処理でハイスピードIO関連のXMLファイル内の
            //当該当ノードIDが存在しているri-dlmanにノードID内に
            //本件の通知処理を登録しているパーツのGridItemパーツのMainGridを更新する
            m_EventTransferInstance.FireNotifyForIOCheck(m_EntityAccessor.ConnectElementID,NodeID,cEventArgs);
        }

        /// <summary>
        /// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
        /// バッファに保持しているデバイスと異なる場合に通知処理を行う。
        /// ElementIDが同じで、NodeID、ValueIndexが同じ時にイベントを実行。
        /// </summary>
        /// <param name="szValue">
        /// ハイスピードIO判定関連XMLに記載されたデバイス名文字列</param>
        /// <param name="bGridUpdateFlg">
        /// ハイスピードIO判定関連XMLに記載されたデバイスを編集時に
        /// MainGridを更新するかどうかのフラグ</param>
        /// <param name="bCancel">   キャンセルをおこなったときのフラグ</param>
        private  void NotifyChangeForHighSpeedIOPosBase(string szValue, bool bGridUpdateFlg, bool bCancel)
        {
            //二重配置処理でハイスピードIO関連のXMLファイル内の
            //当該当ノードIDが存在しているri-dlmanにノードID内に
            //本件の通知処理を登録しているパーツのGridItemパーツのMainGridを更新する
            if(m_EventTransferInstance.IsRegistNodeForIOCheck(m_EntityAccessor.ConnectElementID,NodeID)) {
                uint selectInterruptInput = 0;
                // An invalid or out-of-range X device gives 99, which is sent as the value just
                // like a real offset.
                selectInterruptInput = this.GetDeviceOffset(szValue);
                ParamEventArgs cEventArgs = m_EntityAccessor.CreateIntParamData_UInteger(selectInterruptInput);
                cEventArgs.dwParam1 = this.NodeID;
                cEventArgs.iParam1 = (int)ValueIndex;
                if(bGridUpdateFlg == true) {
                    //グリッドを更新
                    cEventArgs.dwParam2 = 1;
                } else {
                    //グリッドを未更新
                    cEventArgs.dwParam2 = 0;
                }
                if("HighSpeedIO21001".Equals(UnitKind)) {
                    cEventArgs.dwParam3 = 4;
                }
                //二重配置処理でハイスピードIO関連のXMLファイル内の
                //当該当ノードIDが存在しているri-dlmanにノードID内に
                //本件の通知処理を登録しているパーツのGridItemパーツのMainGridを更新する
                this.m_EventTransferInstance.FireNotifyForIOCheck(m_EntityAccessor.ConnectElementID,NodeID,cEventArgs);
            }
        }
		
        /// <summary>
        /// 入力の開始位置を文字列から取得する
        /// </summary>
        /// <remarks>
        /// 戻り値が99の場合は開始位置取得エラーと判定する。
        /// </remarks>
        /// <param name="szValue">
        /// 入力された文字列
        /// 入力処理開始位置指定の場合は入力開始DevNoを取得
        /// 入力・出力指定の場合空文字が渡される
        /// </param>
        /// <returns>
        /// 入力処理開始位置指定の場合は入力開始DevNoが戻り値となる
        /// 文字列が空またはXデバイス以外、範囲外の場合は99が戻り値となる
        /// </returns>
        private uint GetDeviceOffset(string szValue)
        {
			uint	inStartPos = 0;
			string	szDevLetter = "";
			uint 	uiXDevNo = 0;
			uint	uiXDevPoints = 0;

        	// Null or empty input, a first character other than uppercase X, a failed range lookup
        	// or an address outside the range all give 99.
        	if(string.IsNullOrEmpty(szValue))
        	{
				return 99;
        	}
			szDevLetter = szValue.Substring(EnStartPosIdx,DeviceFirstStringLength);
			if(DeviceNameI != szDevLetter)
			{
				return 99;
			}
			//入力開始DevNoを表すValueの番号は"I	入力処理開始位置指定"のみ有効
			inStartPos = Convert.ToUInt32(szValue.Substring(NumStartPosIdx,(szValue.Length)-1), 8);
			//ElementIDを元に"components\\ui\\properties\\xw2_common_I.xml"に記載されている
			//開始位置情報を取得する
			if(false == HighSpeedIOAddition.GetXDevNoInfo(m_llElementID, ref uiXDevNo, ref uiXDevPoints))
			{
				return 99;
			}
			if(inStartPos < uiXDevNo || inStartPos > (uiXDevNo + uiXDevPoints - 1))
			{
				return 99;
			}
			// The result is relative to the first X device number of this element, not an absolute
			// address.
			return (inStartPos - uiXDevNo);
        }

		/// <summary>
		/// 文字列から編集内容を作成する
		/// </summary>
		/// <param name="szString">作業対象文字列</param>
		/// <returns>編集情報クラス</returns>
		/// <remarks>szReviceStringに値を変換して使用するようにする</remarks>
		public override EdittingData SetValueString(string szString)
		{
			// If TryParse rejects the text or it is empty, szDeviceString keeps the original text
			// and the base class still receives it. Only a recognized device name is replaced by
			// its normalized form.
			string	szDeviceString	= szString;
			//値は原則デバイス名を想定　デバイスが無い場合record_valueになることを踏まえおく
			TryParse(szString, ref szDeviceString);
			//デバイス名を解析用の既存仕様は踏襲せず、独自実装により正規化したデバイス名が取得可能。
			return base.SetValueString(szDeviceString);
		}

		/// <summary>
		/// 文字列から文字列型値に修正しコンボボックスのIndex値（文字列一致したコンボアイテム）を取得する
		/// </summary>
		/// <param name="szString">文字列型への参照</param>
		/// <param name="szReviceString">変換できた場合に補正された文字列を格納する変数へのポインタ</param>
		/// <param name="bMessage">文字列指定が不正な場合にメッセージを表示する</param>
		/// <returns>0: 正常終了（文字列が null または空の場合を含む）<br/>
		///			3: 文字列がデバイス名ではなかった場合</returns>
		public override uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
		{
			uint	dwReturn = 0;
			string	szTargetDevStr = szString;

			// Empty or null input counts as success and leaves szReviceString untouched.
			if(string.IsNullOrEmpty(szTargetDevStr))
			{
				return Mileria.GXW3.Utility.Managed.Parameter.ParamErr.Success;
			}
			if(IsDeviceString(szTargetDevStr))
			{
				NormalizeDeviceString(szTargetDevStr, ref szReviceString);
			}
			else
			{
				// A non-device string returns 3 without changing szReviceString.
				dwReturn = 3;
			}
			return dwReturn;
		}

		/// <summary>
		/// デバイス名を正規化する
		/// </summary>
		/// <param name="szTargetDevStr">正規化対象文字列str</param>
		/// <param name="szNormalizeDevStr">正規化文字列</param>
		private void NormalizeDeviceString(string szTargetDevStr, ref string szNormalizeDevStr)
		{
			CDeviceAnalyzerProxy cDevicePxy = new CDeviceAnalyzerProxy();
			// NormalizeTC is tried first. For the six listed device codes, the leading non-digit
			// prefix of the result is compared with the input's, ignoring case. On a mismatch the
			// input is normalized again with Normalize instead.
			szNormalizeDevStr = cDevicePxy.NormalizeTC(szTargetDevStr);
			byte byDevCode1 = 0;
			byte byDevCode2 = 0;
			// Only the first device code byte decides whether the prefix check runs.
			cDevicePxy.GetDeviceCode(szNormalizeDevStr, out byDevCode1, out byDevCode2);
			if(( DevicePCode.DevicePCode_TN == byDevCode1 ) ||
			   ( DevicePCode.DevicePCode_CN == byDevCode1 ) ||
			   ( DevicePCode.DevicePCode_STN == byDevCode1 ) ||
			   ( DevicePCode.DevicePCode_LTN == byDevCode1 ) ||
			   ( DevicePCode.DevicePCode_LCN == byDevCode1 ) ||
			   ( DevicePCode.DevicePCode_LSTN == byDevCode1 ))
			{
				//デバイス名上の'*'確認
				Regex r = new Regex(@"^[^0-9]+");
				// Match takes the run of characters before the first digit, so input that begins
				// with a digit yields an empty prefix.
				string szNormalizeString = r.Match(szNormalizeDevStr).Value;
				string szTargetString = r.Match(szTargetDevStr).Value;

				if(false == szNormalizeString.Equals(szTargetString, GXW3StringComparison.CurrentCultureIgnoreCase))
				{
					//'*'の判別ができない為、入力文字列を正規化する
					szNormalizeDevStr = cDevicePxy.Normalize(szTargetDevStr);
				}
			}
		}

		/// <summary>
		/// 引数の文字列がデバイス名かどうかを判定する
		/// </summary>
		/// <param name="szTargetDevStr">正規化対象文字列str</param>
		/// <returns>true (デバイス判定成功)<br/>
		///			false（デバイス判定失敗）</returns>
		private bool IsDeviceString(string szTargetDevStr)
		{
			// A new proxy is created on every call, as in NormalizeDeviceString.
			CDeviceAnalyzerProxy cDevicePxy = new CDeviceAnalyzerProxy();
			return cDevicePxy.IsDeviceString(szTargetDevStr);
		}
		
	}
}
