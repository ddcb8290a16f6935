/*
 * Maps exceptions and numeric error codes to texts and shows them as WinForms message boxes for
 * the configuration diagram. The constructor fills a code-to-MessageBoxData dictionary through the
 * overridable InitializeMessageDictionary. Every display path looks its text up there and falls
 * back to the 0xFFFF entry for unknown codes. Exceptions enter through ShowExceptionMessage or
 * ShowErrorMessage, which classify them with GetErrorInfo, build a hex code string and pass it to
 * ShowErrorMessageBox. Logical-check results enter through ShowMessageBoxForCheckConnectionError,
 * which picks its format arguments by code range. The shared m_bReload flag is set after a diagram
 * reload and silences both box paths until Reload clears it.
 */
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config.Interface.Tool;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.Utility
{
    /// <summary>
    /// NMC3Config アプリケーション用のエラーメッセージ管理クラスです。
    /// </summary>
    public class ErrorMessageManager: IBaseErrorMessageManager
    {
        #region 定数

        /// <summary>エラーメッセージ有効を表す数値</summary>
        public const int MSG_ON = 1;
        /// <summary>エラーメッセージ無効を表す数値</summary>
        public const int MSG_OFF = 0;

        /// <summary>エラーメッセージエラー定義整数表示フォーマット</summary>
        public const string ERROR_FORMAT = "{0:X}";

        #region エラーコード

        /// <summary>bit0~11 エラーコードの分類 : ERR_NOCLASSIFICATION</summary>
        protected const int ERR_NOCLASSIFICATION = 0x1000;
        /// <summary>bit0~11 エラーコードの分類 : ERR_ALLOCATION</summary>
        protected const int ERR_ALLOCATION = 0x2000;
        /// <summary>bit0~11 エラーコードの分類(配置可能数突破) : ERR_ALLOCATION_UPPERBOUND</summary>
        protected const int ERR_ALLOCATION_UPPERBOUND = 0x2100;
        /// <summary>bit0~11 エラーコードの分類(配置可能数突破：アンドゥ／リドゥ) : ERR_ALLOCATION_UPPERBOUND_UNDO_REDO</summary>
        protected const int ERR_ALLOCATION_UPPERBOUND_UNDO_REDO = 0x2200;
        /// <summary>bit0~11 エラーコードの分類(配置可能数エラー終端) : ERR_ALLOCATION_END</summary>
        protected const int ERR_ALLOCATION_END = 0x2300;
        /// <summary>bit0~11 エラーコードの分類 : ERR_STATION_COUNT</summary>
        protected const int ERR_STATION_COUNT = 0x3000;
        /// <summary>bit0~11 エラーコードの分類 : ERR_CONNECTION_COUNT</summary>
        protected const int ERR_CONNECTION_COUNT = 0x3100;
        /// <summary>bit0~11 エラーコードの分類 : ERR_UNCONNECTATBLE</summary>
        protected const int ERR_UNCONNECTATBLE = 0x3200;
        /// <summary>bit0~11 エラーコードの分類 : ERR_CABLETYPE</summary>
        protected const int ERR_CABLETYPE = 0x3300;
        /// <summary>bit0~11 エラーコードの分類 : ERR_IF_OR_CH</summary>
        protected const int ERR_IF_OR_CH = 0x3400;
        /// <summary>bit0~11 エラーコードの分類 : ERR_SINGLE_ELEMENT</summary>
        protected const int ERR_SINGLE_ELEMENT = 0x3500;
        /// <summary>bit0~11 エラーコードの分類 : ERR_CCL_ALOC</summary>
        protected const int ERR_CCL_ALOC = 0x3600;
        /// <summary>bit0~11 エラーコードの分類 : ERR_QNX_ALOC</summary>
        protected const int ERR_QNX_ALOC = 0x3700;
        /// <summary>bit0~11 エラーコードの分類 : ERR_QNX_BASE_COMB</summary>
        protected const int ERR_QNX_BASE_COMB = 0x3800;
        /// <summary> : ERR_ELSE</summary>
        protected const int ERR_ELSE = 0x3FFF;
        #endregion

        #endregion
        #region メンバ変数

        /// <summary> メッセージ情報ディクショナリ </summary>
        protected Dictionary<int, MessageBoxData> m_MessageDictionary;
        /// <summary> メッセージ文字列ディクショナリ </summary>
        protected Dictionary<int, string> m_strMessageDictionary;
        /// <summary> エラー番号</summary>
        private int m_iErrorNo;
        /// <summary> アプリケーション画面のリロード状態のフラグ</summary>
        private bool m_bReload;
        /// <summary> NetworkDiagram の参照</summary>
        private Control m_ConfigControl;
        /// <summary> 描画エリアのハンドル</summary>
        private IntPtr m_DiagramViewHandle;

        #endregion

        #region プロパティ
        /// <summary>
        /// Once true, ShowErrorMessageBox and ShowMessageBoxForCheckConnectionError return
        /// DialogResult.OK without showing anything. The exception paths set it after reloading the
        /// diagram, and this setter is the only shown way to clear it again.
        /// </summary>
        public bool Reload
        {
            get { return m_bReload; }
            set { m_bReload = value; }
        }

        /// <summary>
        /// Stored and returned as given; the exception methods take their error number from their
        /// parameters and from GetErrorInfo, not from this value.
        /// </summary>
        public int ErrorNo
        {
            get { return m_iErrorNo; }
            set { m_iErrorNo = value; }
        }

        /// <summary>
        /// The getter is protected, so outside callers can only assign. It must be set, and must
        /// implement IBaseUserControlDiagram, before an exception path reloads, because it is cast
        /// and called there directly. ShowMessageBoxForCheckConnectionError also reads its Cursor
        /// before any null test.
        /// </summary>
        public Control ConfigControl
        {
            protected get { return m_ConfigControl; }
            set { m_ConfigControl = value; }
        }
        
        public IntPtr DiagramViewHandle
        {
            set { m_DiagramViewHandle = value; }
        }


        /// <summary>
        /// プロジェクトより識別子を取得します。
        /// </summary>
        public int ErrorCd
        {
            // Returns the constructor's value, which forms the leading hex digits of the code
            // string the exception methods insert into messages; for example, 0xA3 becomes "A3".
            // The field's 0xFFFF initializer is always replaced by the only constructor.
            get { return m_iConfigErrorCd; }
        }

        #region private

        /// <summary> 識別子を格納します。</summary>
        private int m_iConfigErrorCd = 0xFFFF;

       	#endregion
        
        #endregion
        
        #region .ctor
        /// <summary>
        /// The identifier and a false reload flag are stored before the dictionaries are built, so
        /// the first error is always shown. InitializeMessageDictionary is virtual and called here,
        /// so a subclass override runs before the subclass constructor body and must not depend on
        /// fields that body assigns.
        /// </summary>
        public ErrorMessageManager(int iConfigErrorCd)
        {
            m_iConfigErrorCd = iConfigErrorCd;
            m_bReload = false;

            this.InitializeMessageDictionary();
        }


        #endregion

        #region メソッド

        /// <summary>
        /// 例外エラー情報を表示します。
        /// </summary>
        /// <param name="ex">一般例外</param>
        /// <param name="iErrorNo">エラーコード下２桁</param>
        /// <param name="iShow">表示フラグ</param>
        /// <returns>エラーコード</returns>
        public int ShowExceptionMessage(Exception ex, int iErrorNo, int iShow = 0)
        {
            // Reload request for this call only, decided before anything is shown.
            bool bReload = false;
            if (ex == null) { throw new ArgumentNullException(); }
            // 0x6FFF is the value GetErrorInfo leaves when the exception carries no error number
            // of its own; the test below uses it to tell the two cases apart.
            int exErrorCode = 0x6FFF;
            // iResult becomes the dictionary key for the message. exErrorCode receives a
            // BaseNVException's ErrorNo, or stays 0x6FFF for any other exception type.
            int iResult = this.GetErrorInfo(ex, out exErrorCode);
            // 0xFF01 comes only from OutOfMemoryException or ExternalException (or a
            // BaseNVException carrying that code); only that result reloads the diagram after the
            // box.
            if (iResult == 0xFF01) { bReload = true; }
            // With the default iShow of MSG_OFF, nothing is displayed or reloaded, and the caller
            // just receives the classified code.
            if (iShow == MSG_ON)
            {
                // A number carried by the exception overrides the caller's iErrorNo; otherwise the
                // caller's value is kept.
                if (exErrorCode != 0x6FFF) { iErrorNo = exErrorCode; }
                //エラーコード生成
                string strErrorCode = string.Format(ERROR_FORMAT, this.ErrorCd) + string.Format(ERROR_FORMAT, iErrorNo);
                // The code string is two unpadded uppercase hex numbers joined together: ErrorCd
                // 0xA3 with iErrorNo 0x1F gives "A31F", and with 0x5 gives "A35", so the text
                // alone does not show where the two parts split.
                List<string> Parameter = new List<string>();
                Parameter.Add(strErrorCode);

                // The string array binds to the params overload, which copies it into a list and
                // reaches the list overload; the template for iResult receives the code string as
                // {0}. m_bReload is still false here, so the box appears before the reload below.
                ShowErrorMessageBox(iResult, Parameter.ToArray());
                // The box is shown first and the flag is set last, because setting the flag first
                // would suppress this very message.
                if (bReload)
                {
                    // 再読込を実行する。
                    ((IBaseUserControlDiagram)this.m_ConfigControl).ReloadAllObjects();
                    // From here on, every box request returns OK silently until Reload is set back
                    // to false.
                    m_bReload = true;
                }
            }
            return iResult;
        }

        /// <summary>
        /// 指定したエラーコードに対応するメッセージボックスを表示します。
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <returns>ダイアログボックスの戻り値</returns>
        public DialogResult ShowErrorMessageBox(int iErrorCode)
        {
            // An empty list means the template is shown unformatted, so any braces in it appear
            // literally.
            return ShowErrorMessageBox(iErrorCode, new List<string>());
        }

        /// <summary>
        /// 指定したエラーコードに対応するメッセージボックスを表示します。
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="units">メッセージ用の引数</param>
        /// <returns>ダイアログボックスの戻り値</returns>
        public DialogResult ShowErrorMessageBox(int iErrorCode, List<string> units)
        {
            // After a reload, no box appears and OK is returned, so callers that compare the
            // result with DialogResult.Yes see no confirmation.
            if (m_bReload) { return DialogResult.OK; }
            // Codes that were never registered get the 0xFFFF entry, so they show the generic
            // operation text instead of failing.
            MessageBoxData MsgData = GetErrorMessageBoxData(iErrorCode);
            MessageBoxButtons msbtns = MsgData.Buttons;
            MessageBoxIcon msicon = MsgData.Icon;

            // These confirmation codes become Yes/No questions with an exclamation icon. Stored
            // MessageBoxData always carries OK and Information, so this switch is the only place
            // in this class where buttons change.
            switch (iErrorCode)
            {
                case 0x1013:
                case 0x1017:
                case 0x1019:
                case 0x1020:
                case 0x1021:
                case 0x1023:
                case 0x1024:
                case 0x1025:
                case 0x1026:
                case 0x1510:
                    {
                        msbtns = MessageBoxButtons.YesNo;
                        msicon = MessageBoxIcon.Exclamation;
                    }
                    break;
            }

            string msg = MsgData.Message;
            string[] units2 = units.ToArray();
            // Formatting happens only when arguments exist. The template must then reference no
            // index beyond their count, or string.Format throws FormatException.
            if (units2.Length != 0)
            {
                // units2 is passed as the params array, so element n fills placeholder {n}.
                msg = string.Format(msg, units2);
            }
            var result = DialogResult.OK;
            // Seven of the Yes/No codes make the second button (No) the default, so pressing Enter
            // declines. Codes 0x1020, 0x1021 and 0x1510 reach the final branch, which keeps YesNo
            // but passes the stored icon and leaves the first button as default.
            if (iErrorCode == 0x1013)
            {
                result = MessageBox.Show(msg, MsgData.Caption, msbtns, msicon, MessageBoxDefaultButton.Button2);
            }
            else if (iErrorCode == 0x1017)
            {
                result = MessageBox.Show(msg, MsgData.Caption, msbtns, msicon, MessageBoxDefaultButton.Button2);
            }
            else if (iErrorCode == 0x1019)
            {
                result = MessageBox.Show(msg, MsgData.Caption, msbtns, msicon, MessageBoxDefaultButton.Button2);
            }
            else if (iErrorCode == 0x1023)
            {
                result = MessageBox.Show(msg, MsgData.Caption, msbtns, msicon, MessageBoxDefaultButton.Button2);
            }
            else if (iErrorCode == 0x1024)
            {
                result = MessageBox.Show(msg, MsgData.Caption, msbtns, msicon, MessageBoxDefaultButton.Button2);
            }
            else if (iErrorCode == 0x1025)
            {
                result = MessageBox.Show(msg, MsgData.Caption, msbtns, msicon, MessageBoxDefaultButton.Button2);
            }
            else if (iErrorCode == 0x1026)
            {
                result = MessageBox.Show(msg, MsgData.Caption, msbtns, msicon, MessageBoxDefaultButton.Button2);
            }
            else
            {
                result = MessageBox.Show(msg, MsgData.Caption, msbtns, MsgData.Icon);
            }

            // Returns keyboard focus to the diagram control after the modal box closes.
            if (m_ConfigControl != null)
            {
                m_ConfigControl.Focus();
            }
            return result;
        }


        /// <summary>
        /// 指定したエラーコードに対応するメッセージボックスを表示します。
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="parameters">メッセージ用の可変長引数</param>
        /// <returns>ダイアログボックスの戻り値</returns>
        public DialogResult ShowErrorMessageBox(int iErrorCode, params string[] parameters)
        {

            // Copies the array so the list overload can do the work; a null array would make
            // AddRange throw ArgumentNullException.
            List<string> units = new List<string>();
            units.AddRange(parameters);

            return ShowErrorMessageBox(iErrorCode, units);

        }

        /// <summary>
        /// エラー情報を表示します。(公開版)
        /// </summary>
        /// <param name="errData">エラー情報</param>
        /// <returns></returns>
        public virtual DialogResult ShowMessageBoxForCheckConnectionError(LogicalCheckErrorData errData)
        {
            // Same reload suppression as ShowErrorMessageBox: nothing is shown and OK is returned.
            if (m_bReload) { return DialogResult.OK; }

            // The template comes from the dictionary (with the 0xFFFF fallback), but the branches
            // below decide which arguments fill it. Their range bounds equal the ERR_ constants
            // declared at the top of the class.
            MessageBoxData MsgData = GetErrorMessageBoxData((int)errData.ErrorCode);
            string strMsg = string.Empty;
            string strCode = string.Empty;

            Cursor cursorDefault;

            #region メッセージの生成

            // 0x2001 is tested before the 0x2000 range that contains it because it appends a
            // maximum count per item. With targets GOT and branch unit, the result is the
            // template, a newline, a bullet line for GOT ending "(max 1)", a newline, and a bullet
            // line for the branch unit ending with 3.
            if (0x2001 == errData.ErrorCode)
            {
                // 全部場合のメッセージ
                StringBuilder sbMessage = new StringBuilder();
                sbMessage.Append(MsgData.Message);
                sbMessage.Append(MSGResources.IDS_ALL_PARAGRAPH);
                // One bullet line per target type, in list order. An empty list leaves only the
                // template followed by one newline.
                for (int i = 0; errData.TargetObjectType.Count > i; i++)
                {
                    sbMessage.Append(MSGResources.IDS_ERR_POINT);
                    sbMessage.Append(GetObjectTypeString(errData.TargetObjectType[i]));
                    sbMessage.Append(MSGResources.IDS_ERR_ALLOCATION_LUNIT_SPACE);
                    sbMessage.Append(MSGResources.IDS_ALL_FROM_KAKKO);
                    sbMessage.Append(MSGResources.IDS_ALLOCATION_MAX);
                    // The branch unit type reports a maximum of 3; every other type reports 1.
                    int nMax = 1;
                    if (ObjectType.ELBRANCHUNIT == errData.TargetObjectType[i])
                    {
                        nMax = 3;
                    }
                    sbMessage.Append(nMax.ToString());
                    sbMessage.Append(MSGResources.IDS_ALL_TO_KAKKO);
                    // The separator goes only between items, so the message does not end with an
                    // extra newline.
                    if (i < errData.TargetObjectType.Count - 1)
                    {
                        sbMessage.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                }
                // string.Format with no arguments still parses the text, so it must contain no {n}
                // placeholder and must double any literal brace, or FormatException is thrown.
                strMsg = string.Format(sbMessage.ToString());
            }
            else if ((0x2000 <= errData.ErrorCode) && (0x2100 > errData.ErrorCode))
            {
                // 全部場合のメッセージ
                StringBuilder sbMessage = new StringBuilder();
                sbMessage.Append(MsgData.Message);
                sbMessage.Append(MSGResources.IDS_ALL_PARAGRAPH);
                // Same bullet list as the 0x2001 case, without the maximum-count suffix.
                for (int i = 0; errData.TargetObjectType.Count > i; i++)
                {
                    sbMessage.Append(MSGResources.IDS_ERR_POINT);
                    sbMessage.Append(GetObjectTypeString(errData.TargetObjectType[i]));
                    if (i < errData.TargetObjectType.Count - 1)
                    {
                        sbMessage.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                }
                strMsg = string.Format(sbMessage.ToString());
            }
            else if ((0x2100 <= errData.ErrorCode)
                && (0x2200 > errData.ErrorCode))
            {
                // With no message elements, the upper bound fills {0}; otherwise the elements fill
                // the template and the upper bound is not used. MessageElements must be non-null
                // in this range, since its Count is read directly.
                if (errData.MessageElements.Count == 0)
                {
                    // Example: an upper bound of 8 puts "8" into {0}.
                    string Count = errData.UpperBoundValue.ToString();
                    strMsg = string.Format(MsgData.Message, Count);
                }
                else
                {
                    string[] units = errData.MessageElements.ToArray();
                    if (units.Length != 0)
                    {
                        strMsg = string.Format(MsgData.Message, units);
                    }
                }
            }
            else if ((0x2200 <= errData.ErrorCode)
                && (0x2300 > errData.ErrorCode))
            {
                // {0} receives the upper bound and {1} the total already set; values 5 and 7 give
                // "5" and "7".
                string Count = errData.UpperBoundValue.ToString();
                string CountAll = errData.SetTotalValue.ToString();

                strMsg = string.Format(MsgData.Message, Count, CountAll);
            }
            else if ((0x3000 <= errData.ErrorCode) && (0x3100 > errData.ErrorCode))
            {
                // The template is used as is after brace parsing; no object information is
                // inserted.
                strMsg = string.Format(MsgData.Message);

            }
            else if ((0x3100 <= errData.ErrorCode) && (0x3200 > errData.ErrorCode))
            {
                // Chooses the word for {0} from the source object's kind. For network bases and
                // several unit kinds, the choice depends on whether the source and destination IDs
                // are equal.
                string ret;
                // ユニットの種類
                switch (errData.SourceObjectType)
                {
                    case ObjectType.EBASEUNIT:              // ユニット区分が基本ベースユニットを含む場合
                    case ObjectType.EEXBASEUNIT:            // ユニット区分が拡張ベースユニットを含む場合
                    case ObjectType.EGOTUNIT:               // ユニット区分がGOTを含む場合
                    case ObjectType.EPERSONALCOMPUTER:      // ユニット区分がパソコンを含む場合
                        ret = MSGResources.IDS_UNITKIND_SAME_UNIT;
                        break;
				    case ObjectType.ENETWORKBASE:     // ユニット区分がネットワーク機器を含む場合
                        //二重ループの場合
                        if (errData.SourceObjectID != errData.DestinationObjectID)
                        {
                            // Different IDs on a network base mean two separate mainlines, so the
                            // mainline word is used; equal IDs continue to the same-unit word.
                            ret = MSGResources.IDS_UNITKIND_MAINLINE;
                            break;
                        }
                        //同一ユニットの場合以下
                        ret = MSGResources.IDS_UNITKIND_SAME_UNIT;
                        break;
                    case ObjectType.EGENERALUNIT:       // ユニット区分が汎用機器を含む場合
                        ret = MSGResources.IDS_UNITKIND_GENERAL;
                        break;
                    case ObjectType.EBASELESSOPTIONUNIT:    // ユニット区分がオプションユニットを含む場合
                    case ObjectType.EBASELESSUNIT:      // ユニット区分が基本ベースレズユニットを含む場合
                                        // LUP+OPU+LCPUの場合
                    case ObjectType.ELCPUUNIT:
                            //同一ユニットの場合
                            if (errData.SourceObjectID == errData.DestinationObjectID)
                            {
                                // Equal IDs mean the object is connected to itself; otherwise the
                                // LUNIT word is used.
                                ret = MSGResources.IDS_UNITKIND_SAME_UNIT;
                            }
                            else//LUP間
                            {
                                ret = MSGResources.IDS_UNITKIND_LUNIT;
                            }
                        break;
                    case ObjectType.ECPUUNIT:           // ユニット区分がCPUを含む場合
                    case ObjectType.ENETWORKUNIT:       // ユニット区分がネットワークユニットを含む場合
                    case ObjectType.ECPUNETWORKUNIT:    // ユニット区分がCPU,ネットワークユニットを含む場合
                        //同一ユニットの場合
                        if (errData.SourceObjectID == errData.DestinationObjectID)
                        {
                            // Same ID comparison as above, choosing between the same-unit word and
                            // the unit word.
                            ret = MSGResources.IDS_UNITKIND_SAME_UNIT;
                        }
                        else
                        {
                            ret = MSGResources.IDS_UNITKIND_UNIT;
                        }

                        break;

                    default:
                        // Kinds not listed use the generic type name, and GetObjectTypeString
                        // throws ArgumentOutOfRangeException for kinds it does not map.
                        ret = GetObjectTypeString(errData.SourceObjectType);
                        break;
                }

                strMsg = string.Format(MsgData.Message, ret);

            }
            else if((0x3200 <= errData.ErrorCode) &&(0x3300 > errData.ErrorCode))
            {
                // Both names come from GetObjectTypeString, so an unmapped kind on either side
                // throws before any box is shown.
                string source = GetObjectTypeString(errData.SourceObjectType);
                string destination = GetObjectTypeString(errData.DestinationObjectType);
                strMsg = string.Format(MsgData.Message, source, destination);
            }
            else if ((0x3300 <= errData.ErrorCode) && (0x3400 > errData.ErrorCode))
            {
                // Only 0x3301 rewrites the names. A side whose text equals the network-unit word
                // or the CPU word is replaced by the network type text plus a suffix. The
                // comparison is on resource text, so ELCPUUNIT, ECPUUNIT and ECPUNETWORKUNIT all
                // match the CPU word.
                if (0x3301 == errData.ErrorCode)
                {
                    string source = GetObjectTypeString(errData.SourceObjectType);
                    string destination = GetObjectTypeString(errData.DestinationObjectType);
                    if (MSGResources.IDS_UNITKIND_NETWORKUNIT == source || MSGResources.IDS_UNITKIND_CPU == source)
                    {
                        source = NetworkTypeString(errData.NetworkType) + MSGResources.IDS_ERR_CONNECTION_DIRECT_ERRMSG;
                    }
                    if (MSGResources.IDS_UNITKIND_NETWORKUNIT == destination || MSGResources.IDS_UNITKIND_CPU == destination)
                    {
                        destination = NetworkTypeString(errData.NetworkType) + MSGResources.IDS_ERR_CONNECTION_DIRECT_ERRMSG;
                    }
                    // {2} always gets the network type text, and NetworkTypeString throws for
                    // network types it does not list.
                    string networkType = NetworkTypeString(errData.NetworkType);
                    strMsg = string.Format(MsgData.Message, source, destination, networkType);

                }
                else
                {
                    string source = GetObjectTypeString(errData.SourceObjectType);
                    string destination = GetObjectTypeString(errData.DestinationObjectType);
                    string networkType = NetworkTypeString(errData.NetworkType);
                    strMsg = string.Format(MsgData.Message, source, destination, networkType);
                }
            }
            else if ((0x3400 <= errData.ErrorCode) && (0x3500 > errData.ErrorCode))
            {
                // This range ignores the dictionary template and shows the check's own
                // ErrorMessage, parsed as a format string with no arguments.
                strMsg = string.Format(errData.ErrorMessage);
            }
            // 一つの要素に関するエラー
            else if ((0x3500 <= errData.ErrorCode) && (0x3600 > errData.ErrorCode))
            {

                // The default of one empty string lets a template containing {0} format without
                // FormatException when no elements were supplied; a null list and an empty list
                // both use it.
                string[] units = new string[] { string.Empty };

                if (errData.MessageElements != null && errData.MessageElements.Count > 0)
                {
                    units = errData.MessageElements.ToArray();

                }
                strMsg = string.Format(MsgData.Message, units);
            }
            else if ((0x3600 <= errData.ErrorCode) && (0x3700 > errData.ErrorCode))
            {
                // No arguments; the template text is used as is.
                strMsg = string.Format(MsgData.Message);
            }
            else if ((0x3700 <= errData.ErrorCode) && (0x3800 > errData.ErrorCode))
            {
                // 0x3701 mirrors 0x3301 but replaces only the network-unit word, not the CPU word.
                if (0x3701 == errData.ErrorCode)
                {
                    string source = GetObjectTypeString(errData.SourceObjectType);
                    string destination = GetObjectTypeString(errData.DestinationObjectType);
                    if (MSGResources.IDS_UNITKIND_NETWORKUNIT == source)
                    {
                        source = NetworkTypeString(errData.NetworkType) + MSGResources.IDS_ERR_CONNECTION_DIRECT_ERRMSG;
                    }
                    if (MSGResources.IDS_UNITKIND_NETWORKUNIT == destination)
                    {
                        destination = NetworkTypeString(errData.NetworkType) + MSGResources.IDS_ERR_CONNECTION_DIRECT_ERRMSG;
                    }
                    string networkType = NetworkTypeString(errData.NetworkType);

                    strMsg = string.Format(MsgData.Message, source, destination, networkType);
                }
                else
                {
                    string Source;
                    string dest;
                    // When a QnX profile is present, its base type and interface ID name that
                    // side; otherwise the object kind does. The profile path returns an empty
                    // string for unmatched base types instead of throwing.
                    if (errData.SourceProfileQnX != null)
                    {  
                        Source = GetProfileObjectTypeString(errData.SourceProfileQnX.BaseType, errData.SourceProfileQnX.CommIFTypeID);
                    }
                    else
                    {
                        Source = GetObjectTypeString(errData.SourceObjectType);
                    }
                    if (errData.DestinationProfileQnX != null)
                    { 
                        dest= GetProfileObjectTypeString(errData.DestinationProfileQnX.BaseType, errData.DestinationProfileQnX.CommIFTypeID);
                    }
                    else
                    {
                        dest = GetObjectTypeString(errData.DestinationObjectType);
                    }
                    strMsg = string.Format(MsgData.Message, Source, dest);
                }
            }
            else if ((0x3800 <= errData.ErrorCode) && (0x3FFF > errData.ErrorCode))
            {
                // {2} receives a bullet list of base kinds built from both profiles, and stays an
                // empty string otherwise.
                string source;
                string dest;
                string baseunit = string.Empty;
                if (errData.SourceProfileQnX != null)
                { 
                    source = GetProfileObjectTypeString(errData.SourceProfileQnX.BaseType, errData.SourceProfileQnX.CommIFTypeID);
                    // The base list needs DestinationProfileQnX.BaseType, so it stays empty when
                    // there is no destination profile.
                    if (errData.DestinationProfileQnX != null)
                    {
                        baseunit = GetBaseObjectTypeString(errData.SourceProfileQnX.BaseType, errData.SourceProfileQnX.CommIFTypeID, errData.NetworkType, errData.DestinationProfileQnX.BaseType);
                    }
                }
                else
                {
                    source = GetObjectTypeString(errData.SourceObjectType);
                }
                if (errData.DestinationProfileQnX != null)
                { 
                    dest = GetProfileObjectTypeString(errData.DestinationProfileQnX.BaseType, errData.DestinationProfileQnX.CommIFTypeID);
                }
                else
                {
                    dest = GetObjectTypeString(errData.DestinationObjectType);
                }
                strMsg = string.Format(MsgData.Message, source,dest, baseunit);
            }
            else
            {
                // Codes outside every handled range, including anything below 0x2000 and anything
                // from 0x3FFF up, show their template with the fixed text "3FFF" rather than their
                // own value.
                strCode = string.Format(ERROR_FORMAT, ERR_ELSE);
                strMsg = string.Format(MsgData.Message, strCode);
            }
            
            #endregion

                // The control's cursor is saved, the arrow is set on both the control and
                // Cursor.Current while the modal box is open, and the saved cursor is restored
                // afterwards. This requires ConfigControl to be set, because it is read here
                // before the null test that guards Focus.
                cursorDefault = m_ConfigControl.Cursor;
                m_ConfigControl.Cursor = Cursor.Current = Cursors.Arrow;

                
                // Unlike ShowErrorMessageBox, buttons and icon come straight from the stored data,
                // so every box here has OK with the Information icon.
                DialogResult dlr = MessageBox.Show(strMsg, MsgData.Caption, MsgData.Buttons, MsgData.Icon);

                m_ConfigControl.Cursor = Cursor.Current = cursorDefault;
            if (m_ConfigControl != null) { m_ConfigControl.Focus(); }
            return dlr;
        }


        

        /// <summary>
        /// メッセージ画面の表示(公開版)
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="iShow"></param>
        /// <returns></returns>
        public int ShowErrorMessage(Exception ex, int iShow = 0)
        {
            // Differs from ShowExceptionMessage in two ways. An ExternalNotifyException can
            // request a reload through IsReload. The code string always uses the number from
            // GetErrorInfo, so an exception that carries no number shows the suffix "6FFF".
            bool bReload = false;
            if (ex == null) { throw new ArgumentNullException(); }
            int exErrorCode = 0x6FFF;
            int iResult = this.GetErrorInfo(ex, out exErrorCode);
            syroBex.Navigator.Config.NVException.ExternalNotifyException ne = ex as syroBex.Navigator.Config.NVException.ExternalNotifyException;
            // IsReload can set the request, and the 0xFF01 test below can also set it; neither
            // test clears a true value set by the other.
            if (ne != null) { bReload = ne.IsReload; }
            if (iResult == 0xFF01) { bReload = true; }
            if (iShow == MSG_ON)
            {
                //エラーコード生成
                string strErrorCode = string.Format(ERROR_FORMAT, this.ErrorCd) + string.Format(ERROR_FORMAT, exErrorCode);
                // Example: ErrorCd 0xA3 and a plain InvalidOperationException give "A36FFF" inside
                // the generic 0xFFFF template.
                List<string> Parameter = new List<string>();
                Parameter.Add(strErrorCode);

                // Shown before the reload, for the same reason as in ShowExceptionMessage.
                ShowErrorMessageBox(iResult, Parameter.ToArray());
                if (bReload)
                {
                    // 再読込を実行する。
                    ((IBaseUserControlDiagram)this.m_ConfigControl).ReloadAllObjects();
                    m_bReload = true;
                }
            }

            // The classified code is returned whether or not anything was shown.
            return iResult;
        }


        /// <summary>
        /// Bypasses the dictionary and the reload flag: the generic operation text is formatted
        /// with errCode as its argument and shown with OK and the Error icon.
        /// </summary>
        public DialogResult ShowMessageBoxForException(uint errCode)
        {
            DialogResult dlgr;

            //エラーを表示する。
            dlgr = MessageBox.Show(string.Format(MSGResources.IDS_ERR_OPERATION, errCode), MSGResources.IDS_ERR_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Error);
            if (m_ConfigControl != null) { m_ConfigControl.Focus(); }
            return dlgr;
        }

        /// <summary>
        /// 指定したエラー番号に対するエラーメッセージを返します。
        /// </summary>
        /// <param name="iErrorNo">エラー番号</param>
        /// <returns>作成したメッセージ</returns>
        public virtual string GetErrorMessageString(int iErrorCode)
        {
            // Delegates with an empty list, so the text is returned unformatted.
            return GetErrorMessageString(iErrorCode, new List<string>());
        }

        /// <summary>
        /// 指定したエラー番号に対するエラーメッセージを返します。
        /// </summary>
        /// <param name="iErrorNo">エラー番号</param>
        /// <param name="listParameter">リスト</param>
        /// <returns>作成したメッセージ</returns>
        public virtual string GetErrorMessageString(int iErrorCode, List<string> listParameter)
        {
            string strErrorInf = string.Empty;

            // Unknown codes return the 0xFFFF text without applying parameters. Only entries in
            // m_strMessageDictionary count here, and by default it holds just that fallback, so
            // every code returns it unless a subclass adds entries.
            if (!m_strMessageDictionary.ContainsKey(iErrorCode))
            {
                strErrorInf = m_strMessageDictionary[0xFFFF];
                return strErrorInf;
            }
            strErrorInf = m_strMessageDictionary[iErrorCode];

            // A null or empty list leaves the text unformatted.
            if (listParameter != null)
            {
                string[] units = listParameter.ToArray();
                if (units.Length != 0)
                {
                    strErrorInf = string.Format(strErrorInf, units);
                }
            }
            return strErrorInf;
        }


        /// <summary>
        /// BaseMessageDictionaryにエラーコードと表示情報を設定します。
        /// </summary>
        protected virtual void InitializeMessageDictionary()
        {
            // Dictionary.Add throws on a duplicate key, so each code may be registered only once.
            // m_strMessageDictionary, which GetErrorMessageString uses, starts with the 0xFFFF
            // text only; a subclass may replace it with its own.
            m_MessageDictionary = new Dictionary<int, MessageBoxData>();
            m_strMessageDictionary = new Dictionary<int, string>();
            m_strMessageDictionary.Add(0xFFFF, MSGResources.IDS_ERR_OPERATION);

            // 0xFF0F  システムエラー  
            m_MessageDictionary.Add(0xFF01, new MessageBoxData(MSGResources.IDS_ERR_EXCEPTION_OUT_OF_MEMORY));
            // Codes 0xFF01 through 0xFF05 match the exception classes GetErrorInfo recognises.
            // 0xFF06 is reached only if a BaseNVException carries it as its code.
            m_MessageDictionary.Add(0xFF02, new MessageBoxData(MSGResources.IDS_ERR_EXCEPTION_OVER_FLOW));
            m_MessageDictionary.Add(0xFF03, new MessageBoxData(MSGResources.IDS_ERR_EXCEPTION_ARITHMET));
            m_MessageDictionary.Add(0xFF04, new MessageBoxData(MSGResources.IDS_ERR_EXCEPTION_ARRAY_TYPE));
            m_MessageDictionary.Add(0xFF05, new MessageBoxData(MSGResources.IDS_ERR_EXCEPTION_NULL_REFERENCE));
            // GetErrorMessageBoxData falls back to this entry; an override that omits it makes
            // every unregistered code throw KeyNotFoundException.
            m_MessageDictionary.Add(0xFFFF, new MessageBoxData(MSGResources.IDS_ERR_OPERATION)); //※不明
           
            m_MessageDictionary.Add(0xFF06, new MessageBoxData(MSGResources.IDS_ERR_EXCEPTION_GENERAL));
            // 0x1001 ～ 0x1FFF まで
            m_MessageDictionary.Add(0x1001, new MessageBoxData(MSGResources.IDS_ERR_ZOOM_OUTRANGE));
            // Each MessageBoxData constructor rejects null or empty text with ArgumentException,
            // so one such resource makes the whole manager fail to construct. Keys need not be in
            // numeric order; only uniqueness matters.
            m_MessageDictionary.Add(0x3305, new MessageBoxData(MSGResources.IDS_ERR_EMPTY_CAPACITY));
            m_MessageDictionary.Add(0x3304, new MessageBoxData(MSGResources.IDS_ERR_PATH_LENGTH_LIMIT));
            m_MessageDictionary.Add(0x3308, new MessageBoxData(MSGResources.IDS_ERR_COPY_LINKFILE));
            m_MessageDictionary.Add(0x1007, new MessageBoxData(MSGResources.IDS_ERR_OPNE_LINKFILE));
            m_MessageDictionary.Add(0x1006, new MessageBoxData(MSGResources.IDS_ERR_NOT_FOUND));
            m_MessageDictionary.Add(0x1003, new MessageBoxData(MSGResources.IDS_ERR_IMPORT_IMAGE_OVERSIZE));
            m_MessageDictionary.Add(0x1004, new MessageBoxData(MSGResources.IDS_ERR_OUTRANGE_IMAGE));
            m_MessageDictionary.Add(0x1002, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_OUTRANGE));
            m_MessageDictionary.Add(0x1005, new MessageBoxData(MSGResources.IDS_ERR_IMPORT_LINKFILE_INVALE));
            m_MessageDictionary.Add(0x1009, new MessageBoxData(MSGResources.IDS_ERR_NOT_IO_POINT_AUTO_SETTING));
            m_MessageDictionary.Add(0x100A, new MessageBoxData(MSGResources.IDS_ERR_NOT_ASSIGN_PROJECT));
            m_MessageDictionary.Add(0x100B, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_ATTACHMENT_OUTRANGE));
            // 0x1013 and the other confirmation codes are stored as OK entries;
            // ShowErrorMessageBox turns them into Yes/No questions when displayed.
            m_MessageDictionary.Add(0x1013, new MessageBoxData(MSGResources.IDS_ERR_DELETE_ASLINKUNIT));
            m_MessageDictionary.Add(0x1014, new MessageBoxData(MSGResources.IDS_ERR_RENAME_OBJECT));
            m_MessageDictionary.Add(0x1015, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_MAXASLINK));
            m_MessageDictionary.Add(0x1017, new MessageBoxData(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHERNET));
            m_MessageDictionary.Add(0x1018, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_DISCONNECTABLE_UNIT));
            m_MessageDictionary.Add(0x1019, new MessageBoxData(MSGResources.IDS_ERR_DELETE_ASLINK_SETTING_ETHERNET));
            m_MessageDictionary.Add(0x1016, new MessageBoxData(MSGResources.IDS_ERR_DIFFERENT_CONNECT_DELETE));
            m_MessageDictionary.Add(0x1020, new MessageBoxData(MSGResources.IDS_ERR_CANCEL_CONNECTION));
            m_MessageDictionary.Add(0x1023, new MessageBoxData(MSGResources.IDS_ERR_DEFAULT_SETTING_CCIEFBASIC));
            m_MessageDictionary.Add(0x1024, new MessageBoxData(MSGResources.IDS_ERR_DEFAULT_SETTING_ETHER_CCIEFBASIC));
            m_MessageDictionary.Add(0x1025, new MessageBoxData(MSGResources.IDS_ERR_DELETE_ASLINK_SETTING_CCIEFBASIC));
            m_MessageDictionary.Add(0x1026, new MessageBoxData(MSGResources.IDS_ERR_DELETE_ASLINK_SETTING_ETHER_CCIEFBASIC));
            // 0x2001 ～ 0X2FFF まで
            m_MessageDictionary.Add(0x2001, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_LUNIT));
            // 0x2101, 0x2106 and 0x2108 through 0x210B lie in the upper-bound range, whose
            // templates take either the upper bound or the message elements.
            m_MessageDictionary.Add(0x2101, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_GOT));
            // The 0x2201 template receives the upper bound as {0} and the total as {1}.
            m_MessageDictionary.Add(0x2201, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_GOT_UNDO_REDO));
            // 0x3001 ～ 0x3FFF まで
            m_MessageDictionary.Add(0x3001, new MessageBoxData(MSGResources.IDS_ERR_CONNECTION_ALREADY));
            m_MessageDictionary.Add(0x3002, new MessageBoxData(MSGResources.IDS_ERR_NETCONF_SERIAL_TO_GOT));
            m_MessageDictionary.Add(0x3004, new MessageBoxData(MSGResources.IDS_ERR_GOT_CONNECTION_KIND_SERIAL_GENERAL));
            // Codes in the 0x3500 range take the message elements as arguments, or a single empty
            // string when none are given.
            m_MessageDictionary.Add(0x3502, new MessageBoxData(MSGResources.IDS_ERR_NETCONF_SERIAL_TO_UNIT));
            m_MessageDictionary.Add(0x3006, new MessageBoxData(MSGResources.IDS_ERR_NETCONF_SERIAL_TO_GENERALUNIT));
            m_MessageDictionary.Add(0x3007, new MessageBoxData(MSGResources.IDS_ERR_FROM_NETWORK_TO_GENERALUNIT));
            m_MessageDictionary.Add(0x3008, new MessageBoxData(MSGResources.IDS_ERR_CONNECTION_SAMEGOT));
            m_MessageDictionary.Add(0x3009, new MessageBoxData(MSGResources.IDS_ERR_DIFFERENT_NETWORKTYPE));
            
            // 0x3101 takes, as {0}, the unit-kind word chosen in the connection-count branch.
            m_MessageDictionary.Add(0x3101, new MessageBoxData(MSGResources.IDS_ERR_CONNECTION_SAMEUNIT));
            // 0x3301 takes the source text, destination text and network type text.
            m_MessageDictionary.Add(0x3301, new MessageBoxData(MSGResources.IDS_ERR_CONNECTION_DIRECT));
            m_MessageDictionary.Add(0x3501, new MessageBoxData(MSGResources.IDS_ERR_GOT_CONNECTION_KIND_SERIAL));
            m_MessageDictionary.Add(0x3011, new MessageBoxData(MSGResources.IDS_ERR_FROM_CCLINK_TO_GOT));
            // 0x3601 and 0x3602 are formatted without arguments.
            m_MessageDictionary.Add(0x3601, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_MASTER_STATION));
            m_MessageDictionary.Add(0x3602, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_SLAVE_STATION));
            m_MessageDictionary.Add(0x3012, new MessageBoxData(MSGResources.IDS_ERR_FROM_CCIEFIELD_TO_GOT));
            m_MessageDictionary.Add(0x3016, new MessageBoxData(MSGResources.IDS_ERR_CONNECTION_FROM_CCIEFIELD_TO_GOT));
            m_MessageDictionary.Add(0x3503, new MessageBoxData(MSGResources.IDS_ERR_CONNECTION_CCIEFIELD_OLD));
            m_MessageDictionary.Add(0x3023, new MessageBoxData(MSGResources.IDS_ERR_CONNECTION_FROM_CCLINKIETSN_TO_GOT));
            m_MessageDictionary.Add(0x3017, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_CCIEFIELD_SUBMASTER_STATION));
            m_MessageDictionary.Add(0x3018, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_CCIEFIELD_SLAVE_STATION));
            m_MessageDictionary.Add(0x3019, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_CCIEFIELD_STATIONUNIT));
            m_MessageDictionary.Add(0x3020, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_CCLINK_STATIONUNIT));
            m_MessageDictionary.Add(0x2106, new MessageBoxData(MSGResources.IDS_ERR_DISPLAY_UNIT));


            m_MessageDictionary.Add(0x3021, new MessageBoxData(MSGResources.IDS_ERR_CONNECTION_FROM_AJ71));
            m_MessageDictionary.Add(0x2108, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_BASE_CONNECT));
            m_MessageDictionary.Add(0x3022, new MessageBoxData(MSGResources.IDS_ERR_CONNECT_NETWORKBASE_NOT_SUPPORT_UNIT));
            m_MessageDictionary.Add(0x3504, new MessageBoxData(MSGResources.IDS_ERR_CONNECT_NETWORKBASE_UNMATICH_PORT));
            m_MessageDictionary.Add(0x3505, new MessageBoxData(MSGResources.IDS_ERR_CONNECT_CCIECMETAL_GOT));
            m_MessageDictionary.Add(0x2109, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_ASLINK));
            m_MessageDictionary.Add(0x210A, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_UNIT_CONNECT));
            m_MessageDictionary.Add(0x210B, new MessageBoxData(MSGResources.IDS_ERR_ALLOCATION_UNIT_CHANGE));
            m_MessageDictionary.Add(0x3506, new MessageBoxData(MSGResources.IDS_ERR_CONNECT_UNITCONFIG_SOFTGOT));
            m_MessageDictionary.Add(0x3507, new MessageBoxData(MSGResources.IDS_ERR_CONNECT_UNIT_SOFTGOT));
            m_MessageDictionary.Add(0x3024, new MessageBoxData(MSGResources.IDS_ERR_CONNECTION_IQR_SAMEGOT));

        }

        /// <summary>
        /// エラーメッセージ表示用データを取得します。
        /// </summary>
        /// <param name="iErrorCode"></param>
        /// <returns></returns>
        protected MessageBoxData GetErrorMessageBoxData(int iErrorCode)
        {
            MessageBoxData MsgData = null;
            // Codes that were never added, such as 0x1021 and 0x1510 from the Yes/No list, receive
            // the generic 0xFFFF data.
            if (!m_MessageDictionary.ContainsKey(iErrorCode))
            {
                MsgData = m_MessageDictionary[0xFFFF];
            }
            else
            {
                MsgData = m_MessageDictionary[iErrorCode];
            }
            return MsgData;
        }

        /// <summary>
        /// エラーコードを取得します。
        /// </summary>
        /// <param name="ex">例外</param>
        /// <param name="iErrorNo">エラーコードの下2桁（dll側で決定されたエラーコード）</param>
        /// <returns>エラーコード</returns>
        private int GetErrorInfo(Exception ex, out int iErrorNo)
        {
            // Starts with the generic code and the no-number marker 0x6FFF; only the
            // BaseNVException branch replaces the number.
            int iErrorCode = 0xFFFF;
            iErrorNo = 0x6FFF;

            //アプリケーション
            if ((ex is OutOfMemoryException) || (ex is ExternalException))
            {
                // The type test also matches subclasses of ExternalException, so any exception
                // derived from it leads to a diagram reload in the exception paths.
                iErrorCode = 0xFF01;
            }
            else if ((ex is StackOverflowException) || (ex is OverflowException))
            {
                // Tested before ArithmeticException because OverflowException derives from it;
                // reordering the tests would report overflows as 0xFF03.
                iErrorCode = 0xFF02;
            }
            else if ((ex is ArithmeticException) || (ex is DivideByZeroException))
            {
                // Catches every remaining ArithmeticException subclass, DivideByZeroException
                // included.
                iErrorCode = 0xFF03;
            }
            else if ((ex is ArrayTypeMismatchException) || (ex is IndexOutOfRangeException))
            {
                iErrorCode = 0xFF04;
            }
            else if (ex is NullReferenceException)
            {
                iErrorCode = 0xFF05;
            }
            else if (ex is BaseNVException)
            {
                // The exception's own code becomes the dictionary key. The value 1 is folded into
                // the generic 0xFFFF, and unregistered codes fall back to it at display time.
                // ErrorNo replaces the marker even when it happens to equal 0x6FFF.
                iErrorCode = ((BaseNVException)ex).ErrorCode;
                if (iErrorCode == 1)
                {
                    iErrorCode = 0xFFFF;
                }

                iErrorNo = ((BaseNVException)ex).ErrorNo;
            }
            else
            {
                // Any other exception type gets the generic code.
                iErrorCode = 0xFFFF;
            }
            return iErrorCode;
        }


        #region 異なるオブジェクトタイプの取得
        /// <summary>
        /// 自動接続時でエラー時のオブジェクトタイプを取得します
        /// </summary>
        /// <param name="objType">オブジェクトタイプ</param>
        protected virtual string GetObjectTypeString(ObjectType objType)
        {
            // Maps object kinds to display words. ELCPUUNIT, ECPUUNIT and ECPUNETWORKUNIT share
            // the CPU word, which the 0x3301 and 0x3701 text comparisons match against.
            string strOjbType = string.Empty;

            switch (objType)
            {
                case ObjectType.ENETWORKBASE:          // ネットワーク機器
                    strOjbType = MSGResources.IDS_UNITKIND_MAINLINE; 
                    break;
                case ObjectType.EGOTUNIT:              // GOT
                    strOjbType = MSGResources.IDS_UNITKIND_GOT;
                    break;
                case ObjectType.EGENERALUNIT:          // 汎用機器
                   strOjbType = MSGResources.IDS_UNITKIND_GENERAL; 
                    break;
                case ObjectType.EPERSONALCOMPUTER:     // パソコン
                    strOjbType = MSGResources.IDS_UNITKIND_PC;
                    break;
                case ObjectType.ELCPUUNIT:             // LCPU
                    strOjbType = MSGResources.IDS_UNITKIND_CPU; 
                    break;
                case ObjectType.EBASELESSPOWERUNIT:    // 抽象ユニット電源ユニット
                    strOjbType = MSGResources.IDS_UNITKIND_POWER;
                    break;
                case ObjectType.EBASELESSOPTIONUNIT:   // 抽象ユニットオプションユニット
                    strOjbType = MSGResources.IDS_UNITKIND_OPTION; 
                    break;
                case ObjectType.EBASELESSENDCOVER:     // 抽象ユニットエンドカバー
                    strOjbType = MSGResources.IDS_UNITKIND_END_COVER;
                    break;
                case ObjectType.ELBRANCHUNIT:          // 分岐ユニット
                    strOjbType = MSGResources.IDS_UNITKIND_EXE;
                    break;
                case ObjectType.EBASELESSUNIT:        // ネットワークペアコネクタユニット
                    strOjbType = MSGResources.IDS_UNITKIND_ETHERNET_IF_UNIT; 
                    break;
                    
                case ObjectType.ENETWORKUNIT:          // ネットワークユニット
                    strOjbType = MSGResources.IDS_UNITKIND_NETWORKUNIT;
                    break;
                case ObjectType.ECPUUNIT:              // CPU
                case ObjectType.ECPUNETWORKUNIT:       // CPU+ネットワーク
                    strOjbType = MSGResources.IDS_UNITKIND_CPU; 
                    break;
                case ObjectType.EUNIT:                 // 通常ユニット
                    strOjbType = MSGResources.IDS_UNITKIND_NORMALUNIT;
                    break;
                case ObjectType.EBASEUNIT:                 // 基本ベースユニット
                    strOjbType = MSGResources.IDS_UNITKIND_BASEUNIT;
                    break;
                case ObjectType.EEXBASEUNIT:                 // 拡張ベースユニット
                    strOjbType = MSGResources.IDS_UNITKIND_EXBASEUNIT;
                    break;
                default:
                    // Unlisted kinds throw ArgumentOutOfRangeException, which leaves the calling
                    // message method without showing a box.
                    throw new ArgumentOutOfRangeException();
            }

            return strOjbType;
        }
        #endregion

        /// <summary>
        /// 指定したユニットタイプに応じた表示オブジェクトタイプ名を取得します
        /// </summary>
        /// <param name="BaseType"></param>
        /// <param name="CommIFTypeID"></param>
        protected virtual string GetProfileObjectTypeString(uint BaseType, string CommIFTypeID)
        {
            // Returns an empty string, not an exception, for base types above 3. Types 1 and 3
            // also return empty when the interface ID is neither "R_Series" nor "Q_Series",
            // compared case-sensitively.
            string strOjbType = string.Empty;

            switch (BaseType)
            {
                case 0:
                    strOjbType = MSGResources.IDS_UNITKIND_QNX_BASE; 
                    break;
                case 1:
                case 3:
                    //OBへのIF Basket1/Basket0
                    if ("R_Series" == CommIFTypeID)
                    {
                        strOjbType = MSGResources.IDS_UNITKIND_QNX_EXBASE; 
                    }
                    //OBへのIF Main/OB へのIF マザー
                    else if ("Q_Series" == CommIFTypeID)
                    {
                        strOjbType = MSGResources.IDS_UNITKIND_Q_EXBASE; 
                    }
                    break;
                case 2://UB
                    strOjbType = MSGResources.IDS_UNITKIND_XQ_EXBASE; 
                    break;
                default:
                    break;
            }

            return strOjbType;
        }

        /// <summary>
        /// UB、Bじゃなく1/3の場合接続できる単元名を取得する用
        /// </summary>
        /// <param name="BaseType"></param>
        /// <param name="CommIFTypeID"></param>
        /// <param name="netType"></param>
        /// <param name="uiCommIFType"></param>
        /// <returns></returns>
        protected virtual string GetBaseObjectTypeString(uint BaseType, string CommIFTypeID, syroBex.Navigator.Config.MSFData.NetworkType netType,uint uiCommIFType)
        {
            // Builds a bullet list, with items separated by CRLF, of base kinds usable with the
            // given base. The caller passes the destination profile's BaseType as the last
            // argument. Example: BaseType 1, "Q_Series", EBUS and a last argument of 0 give the
            // XQ_EXBASE and Q_EXBASE lines; any non-zero last argument gives only the Q_EXBASE
            // line.
            string strOjbType = string.Empty;
            switch (BaseType)
            {
                // Base type 0 lists QNX_EXBASE and XQ_EXBASE whatever the network type.
                case 0:
                    strOjbType = string.Format("・{0}\r\n・{1}", MSGResources.IDS_UNITKIND_QNX_EXBASE, MSGResources.IDS_UNITKIND_XQ_EXBASE);
                    break;
                case 1:
                case 3:
                    //OBへのIF Basket1/Basket0
                    if ("R_Series" == CommIFTypeID)
                    {
                        // Every network type other than EBUS takes this branch.
                        if (syroBex.Navigator.Config.MSFData.NetworkType.EBUS != netType)
                        {
                            strOjbType = string.Format("・{0}\r\n・{1}", MSGResources.IDS_UNITKIND_QNX_BASE, MSGResources.IDS_UNITKIND_QNX_EXBASE);
                        }
                        else
                        {
                            strOjbType = string.Format("・{0}\r\n・{1}", MSGResources.IDS_UNITKIND_QNX_EXBASE, MSGResources.IDS_UNITKIND_XQ_EXBASE);
                        }
                    }
                    //OBへのIF Main/OB へのIF マザー
                    else if ("Q_Series" == CommIFTypeID)
                    {
                        if (syroBex.Navigator.Config.MSFData.NetworkType.EBUS != netType)
                        {
                            strOjbType = string.Format("・{0}\r\n・{1}", MSGResources.IDS_UNITKIND_XQ_EXBASE, MSGResources.IDS_UNITKIND_Q_EXBASE);
                        }
                        else
                        {
                            if (uiCommIFType == 0)
                            {
                                strOjbType = string.Format("・{0}\r\n・{1}", MSGResources.IDS_UNITKIND_XQ_EXBASE, MSGResources.IDS_UNITKIND_Q_EXBASE);
                            }
                            else
                            {
                                strOjbType = string.Format("・{0}", MSGResources.IDS_UNITKIND_Q_EXBASE);
                            }
                        }
                       
                    }
                    break;
                case 2://UB
                    // Type 2 lists QNX_BASE and QNX_EXBASE except on EBUS, where only Q_EXBASE is
                    // named.
                    if (syroBex.Navigator.Config.MSFData.NetworkType.EBUS != netType)
                    {
                        strOjbType = string.Format("・{0}\r\n・{1}", MSGResources.IDS_UNITKIND_QNX_BASE, MSGResources.IDS_UNITKIND_QNX_EXBASE);
                    }
                    else
                    {
                        strOjbType = string.Format("・{0}", MSGResources.IDS_UNITKIND_Q_EXBASE);
                    }
                    break;
                // Unmatched cases return an empty string, which leaves {2} blank in the message.
                default:
                    break;
            }

            return strOjbType;
        }
    
        /// <summary>
        /// ネットワークタイプ毎の文言を返します。
        /// </summary>
        /// <param name="netType">NetworkType</param>
        /// <returns>ネットワークタイプに存在する(文言の一部)</returns>
        protected virtual string NetworkTypeString(syroBex.Navigator.Config.MSFData.NetworkType netType)
        {
            // Unlisted network types throw ArgumentOutOfRangeException, which stops the
            // 0x3300-range and 0x3700-range message builds.
            string strNet = string.Empty;

            switch (netType)
            {
                case NetworkType.EMELSECNET_H_PC:
                    strNet = MSGResources.IDS_MAINLINEKIND_MELSECNET_PCLOOP;
                    break;
                case NetworkType.EMELSECNET_H_COAXIAL_PC:
                    strNet = MSGResources.IDS_MAINLINEKIND_MELSECNET_PCBUS;
                    break;
                case NetworkType.EMELSECNET_H_TWISTEDBUS:
                    strNet = MSGResources.IDS_MAINLINEKIND_MEKSECNET_PCTWIST;
                    break;
                case NetworkType.EETHERNET:
                    strNet = MSGResources.IDS_MAINLINEKIND_ETHERNET;
                    break;
                case NetworkType.ECC_IE_CONTROL:
                    strNet = MSGResources.IDS_MAINLINEKIND_CCIE;
                    break;
                case NetworkType.ECC_LINK:
                    strNet = MSGResources.IDS_MAINLINEKIND_CCLINK;
                    break;
                case NetworkType.ENONETWORKTYPE:
                    //ネットワークタイプなし
                    //CC-IE controlを返す
                    strNet = MSGResources.IDS_MAINLINEKIND_CCIECONTROL;
                    break;
                // Shares the CC-IE control text with ENONETWORKTYPE.
                case NetworkType.ECC_IE_CONTROL_METAL:
                    strNet = MSGResources.IDS_MAINLINEKIND_CCIECONTROL;
                    break;
                default: throw new ArgumentOutOfRangeException();
            }

            return strNet;
        }

        #region プロジェクト名の取得
        /// <summary>
        /// 指定したユニットタイプに応じた表示ユニット名を取得します
        /// </summary>
        /// <param name="targetObject"></param>
        protected virtual string GetObjectTitleName(SCObject targetObject)
        {
            // Only the three listed kinds get a word; every other kind returns an empty string
            // instead of throwing as GetObjectTypeString does. A null targetObject throws
            // NullReferenceException.
            string strOjbType = string.Empty;

            switch (targetObject.ObjectType)
            {
                case ObjectType.ENETWORKBASE:          // ネットワーク機器
                   strOjbType = MSGResources.IDS_UNITKIND_MAINLINE; 
                    break;
                case ObjectType.EGOTUNIT:              // GOT
                    strOjbType = MSGResources.IDS_UNITKIND_GOT;
                    break;
                 case ObjectType.EGENERALUNIT:          // 汎用機器
                   strOjbType = MSGResources.IDS_UNITKIND_GENERAL; 
                    break;
            }

            return strOjbType;
        }
        #endregion

        #region プロジェクト名の取得
        /// <summary>
        /// 指定したユニットタイプに応じた表示オブジェクトタイプ名を取得します
        /// </summary>
        /// <param name="targetObject"></param>
        protected virtual string GetObjectTypeName(SCObject targetObject)
        {
            // Same mapping and empty-string result as GetObjectTitleName.
            string strOjbType = string.Empty;

            switch (targetObject.ObjectType)
            {
                case ObjectType.ENETWORKBASE:          // ネットワーク機器
                    strOjbType = MSGResources.IDS_UNITKIND_MAINLINE; 
                    break;
                case ObjectType.EGOTUNIT:              // GOT
                   strOjbType = MSGResources.IDS_UNITKIND_GOT; 
                    break;
                 case ObjectType.EGENERALUNIT:          // 汎用機器
                    strOjbType = MSGResources.IDS_UNITKIND_GENERAL; 
                    break;
            }

            return strOjbType;
        }
        #endregion


        #endregion

        #region サブクラス
        /// <summary>
        /// エラーメッセージ用の情報を格納するクラスです。
        /// </summary>
        protected class MessageBoxData
        {
            #region メンバ

            /// <summary>メッセージを表すテキストの文字列</summary>
            private string m_strMessage;
            /// <summary>ダイアログ ボックスのタイトル バーのキャプションを表すテキストの文字列</summary>
            private string m_strCaption;
            /// <summary>ダイアログ ボックスに表示するボタン</summary>
            private MessageBoxButtons m_Buttons;
            /// <summary>メッセージ ボックスに表示するアイコン</summary>
            private MessageBoxIcon m_Icon;

            #endregion

            #region プロパティ

            /// <summary>
            /// メッセージを表すテキストの文字列を取得、設定します。
            /// </summary>
            public string Message
            {
                get { return m_strMessage; }
                set { m_strMessage = value; }
            }

            /// <summary>
            /// ダイアログ ボックスのタイトル バーのキャプションを表すテキストの文字列を取得、設定します。
            /// </summary>
            public string Caption
            {
                get { return m_strCaption; }
                set { m_strCaption = value; }
            }

            /// <summary>
            /// ダイアログ ボックスに表示するボタンを取得します。
            /// </summary>
            public MessageBoxButtons Buttons
            {
                // There is no setter, and only the constructor assigns the field, so every
                // instance uses OK.
                get { return m_Buttons; }
            }

            /// <summary>
            /// メッセージ ボックスに表示するアイコンを取得します。
            /// </summary>
            public MessageBoxIcon Icon
            {
                // Likewise fixed by the constructor, so every instance uses Information.
                get { return m_Icon; }
            }
            #endregion

            #region .ctor

            /// <summary>
            /// メッセージ用の文字列を指定して初期化します。
            /// </summary>
            /// <param name="strMessage">メッセージ用の文字列</param>
            public MessageBoxData(string strMessage)
            {
                // Null or empty text is rejected so every registered entry has something to show;
                // this check runs during InitializeMessageDictionary.
                if (string.IsNullOrEmpty(strMessage))
                {
                    throw new ArgumentException();
                }

                m_strMessage = strMessage;
                // The caption starts as the shared error caption; Message and Caption can be
                // replaced later through their setters.
                m_strCaption = MSGResources.IDS_ERR_CAPTION;
                m_Buttons = MessageBoxButtons.OK;
                m_Icon = MessageBoxIcon.Information;
            }
            #endregion
        }
        #endregion
    }
}
