/*
 * Mutable holder for the state of one ladder search or replace result. Each accessor pair only
 * stores or returns its field, with no checks, so null or out-of-range values are kept as given.
 * The constructor chosen decides which result object is wrapped: a single record or a local list.
 * The other object stays null until its setter is called. Most defaults are set by field
 * initializers, and the constructors assign several of them again.
 */
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.SymbolPos.Managed.Ld;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    /// <summary>
    /// 検索結果情報
    /// </summary>
    internal class ResultInfo
    {
        /// <summary>
        /// False on construction. Set only through SetNotFound.
        /// </summary>
        private bool m_NotFound;

        /// <summary>
        /// Has no initializer. The record constructor sets it to -1 and the list constructor to 0,
        /// so the starting value depends on which constructor is used.
        /// </summary>
        private int m_FbFunLabelIndex;

        /// <summary>
        /// Set only by the record constructor or SetIstResultRecord. It is null when the list
        /// constructor was used.
        /// </summary>
        private IResultRecord m_IstResultRecord;

        /// <summary>
        /// Set only by the list constructor or SetIstResultRecordList. It is null when the record
        /// constructor was used.
        /// </summary>
        private IResultLocalList m_IstResultLocalList;

        private bool isSafetyPou;

		private bool isSelection;

        private bool m_IstNext;

        private bool m_isNotReplaced;

        /// <summary>
        /// Starts at -1 from both the initializer and the constructors, and keeps that value until
        /// SetStartIndex is called.
        /// </summary>
        private int m_StartIndex = -1;

        /// <summary>
        /// Default taken from SearchTargetMap under the DEFAULT key. Both constructors assign the
        /// same value again.
        /// </summary>
        private string m_Target = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.DEFAULT];

        private string m_ErrorDescription = string.Empty;

        private string m_IstStartPos = string.Empty;

        private string m_IstEndPos = string.Empty;

        /// <summary>
        /// Not reset by either constructor, so it keeps the empty initializer until SetIstNextPos.
        /// </summary>
        private string m_IstNextPos = string.Empty;

        /// <summary>
        /// Starts at 1. Neither constructor changes it.
        /// </summary>
        private int m_IstRecordType = 1;

        private string m_SearcthTargetString = string.Empty;

		/// <summary>
		/// Empty by default. This is the same value LdSearchEngine.GetMilCommandName returns when
		/// it finds no command.
		/// </summary>
		private string millCommandName = string.Empty;

        /// <summary>
        /// Neither constructor touches this default. Only SetFunctionMode changes it.
        /// </summary>
        private int m_FunctionMode = 128;

        /// <summary>
        /// The three hidden-cell fields start at -1 and change only through their own setters.
        /// </summary>
        private int m_iHideCellPosX = -1;

        private int m_iHideCellPosY = -1;

        private int m_iHideCellSide = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="istResultRecord">検索結果表示レコードオブジェクト</param>
        internal ResultInfo(IResultRecord istResultRecord)
        {
            // Repeats the field initializer values and additionally sets the label index to -1.
            // The local list stays null.
            m_Target = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.DEFAULT];
            m_StartIndex = -1;
            m_NotFound = false;
            m_ErrorDescription = string.Empty;
            m_FbFunLabelIndex = -1;
            m_IstStartPos = string.Empty;
            m_IstEndPos = string.Empty;
            m_IstResultRecord = istResultRecord;
            m_SearcthTargetString = string.Empty;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="istResultLocalList">検索結果表示レコードリストオブジェクト</param>
        internal ResultInfo(IResultLocalList istResultLocalList)
        {
            // Same as the record constructor, but the label index starts at 0 and the record stays
            // null.
            m_Target = LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.DEFAULT];
            m_StartIndex = -1;
            m_NotFound = false;
            m_ErrorDescription = string.Empty;
            m_FbFunLabelIndex = 0;
            m_IstStartPos = string.Empty;
            m_IstEndPos = string.Empty;
            m_IstResultLocalList = istResultLocalList;
            m_SearcthTargetString = string.Empty;
        }

        /// <summary>
        /// 開始位置インデックスを設定する
        /// </summary>
        /// <param name="startIndex">開始位置インデックス</param>
        internal void SetStartIndex(int startIndex)
        {
            m_StartIndex = startIndex;
        }

        /// <summary>
        /// 開始位置インデックスを取得する
        /// </summary>
        /// <returns name="StartIndex">開始位置インデックス</returns>
        internal int GetStartIndex()
        {
            return m_StartIndex;
        }

        /// <summary>
        /// 未検出時の挙動を設定する
        /// </summary>
        /// <param name="isNotFound">未検出時の挙動</param>
        internal void SetNotFound(bool isNotFound)
        {
            m_NotFound = isNotFound;
        }

        /// <summary>
        /// 未検出時の挙動を取得する
        /// </summary>
        /// <returns name="m_NotFound">未検出時の挙動</returns>
        internal bool IsNotFound()
        {
            return m_NotFound;
        }

        /// <summary>
        /// 検索対象文字列を設定する
        /// </summary>
        /// <param name="target">検索対象文字列</param>
        internal void SetTarget(string target)
        {
            // Replaces the default target with any string, including null, with no validation.
            m_Target = target;
        }

        /// <summary>
        /// 検索対象文字列を取得する
        /// </summary>
        /// <returns name="Target">IST検索対象文字</returns>
        internal string GetTarget()
        {
            return m_Target;
        }

        /// <summary>
        /// エラー説明を設定する
        /// </summary>
        /// <param name="errorDescription">エラー説明</param>
        internal void SetErrorDescription(string errorDescription)
        {
            m_ErrorDescription = errorDescription;
        }

        /// <summary>
        /// エラー説明を取得する
        /// </summary>
        /// <returns name="ErrorDescription">エラー説明</returns>
        internal string GetErrorDescription()
        {
            return m_ErrorDescription;
        }

        /// <summary>
        /// ラベルのインデックスを設定する
        /// </summary>
        /// <param name="fbFunLabelIndex">ラベルのインデックス</param>
        internal void SetFbFunLabelIndex(int fbFunLabelIndex)
        {
            m_FbFunLabelIndex = fbFunLabelIndex;
        }

        /// <summary>
        /// ラベルのインデックスを取得する
        /// </summary>
        /// <returns name="m_FbFunLabelIndex">ラベルのインデックス</returns>
        internal int GetFbFunLabelIndex()
        {
            return m_FbFunLabelIndex;
        }

        /// <summary>
        /// 検索文字列を設定する
        /// </summary>
        /// <param name="searchTarget">検索文字列</param>
        internal void SetSearchTargetString(string searchTarget)
        {
            m_SearcthTargetString = searchTarget;
        }

        /// <summary>
        /// 検索文字列を取得する
        /// </summary>
        /// <returns name="m_SearcthTargetString">検索文字列</returns>
        internal string GetSearchTarget()
        {
            return m_SearcthTargetString;
        }

        /// <summary>
        /// 選択開始位置を設定する
        /// </summary>
        /// <param name="istStartPos">マッチング開始位置</param>
        internal void SetIstStartPos(string istStartPos)
        {
            // Positions are kept as opaque strings. Nothing here parses or compares them.
            m_IstStartPos = istStartPos;
        }

        /// <summary>
        /// 選択開始位置を取得する
        /// </summary>
        /// <returns name="IstStartPos">IST選択開始位置</returns>
        internal string GetIstStartPos()
        {
            return m_IstStartPos;
        }

        /// <summary>
        /// 選択終了位置を設定する
        /// </summary>
        /// <param name="istEndPos">選択終了位置</param>
        internal void SetIstEndPos(string istEndPos)
        {
            m_IstEndPos = istEndPos;
        }

        /// <summary>
        /// 選択終了位置を取得する
        /// </summary>
        /// <returns name="IstEndPos">IST選択終了位置</returns>
        internal string GetIstEndPos()
        {
            return m_IstEndPos;
        }

        /// <summary>
        /// 次選択位置を設定する
        /// </summary>
        /// <param name="istNextPos">次選択位置</param>
        internal void SetIstNextPos(string istNextPos)
        {
            m_IstNextPos = istNextPos;
        }

        /// <summary>
        /// 次選択位置を取得する
        /// </summary>
        /// <returns name="IstNextPos">IST次選択位置</returns>
        internal string GetIstNextPos()
        {
            return m_IstNextPos;
        }

        /// <summary>
        /// 検索結果情報を設定する
        /// </summary>
        /// <param name="istResultRecord">検索結果情報</param>
        internal void SetIstResultRecord(IResultRecord istResultRecord)
        {
            // Setting the record leaves the local list as it is, so both can be non-null at once.
            m_IstResultRecord = istResultRecord;
        }

        /// <summary>
        /// 検索結果情報を取得する
        /// </summary>
        /// <returns name="istResultRecord">検索結果情報</returns>
        internal IResultRecord GetIstResultRecord()
        {
            return m_IstResultRecord;
        }

        /// <summary>
        /// 置換結果情報を設定する
        /// </summary>
        /// <param name="istResultLocalList">置換結果情報</param>
        internal void SetIstResultRecordList(IResultLocalList istResultLocalList)
        {
            // Independent of the record field. Setting this does not clear the record.
            m_IstResultLocalList = istResultLocalList;
        }

        /// <summary>
        /// 置換結果情報を取得する
        /// </summary>
        /// <returns name="istResultRecordList">置換結果情報</returns>
        internal IResultLocalList GetIstResultLocalList()
        {
            return m_IstResultLocalList;
        }

        /// <summary>
        /// 検索結果の表示種別を設定する
        /// </summary>
        /// <param name="istRecordType">表示種別</param>
        internal void SetIstRecordType(int istRecordType)
        {
            // Overwrites the initial 1 with any value, unchecked.
            m_IstRecordType = istRecordType;
        }

        /// <summary>
        /// 検索結果の表示種別を取得する
        /// </summary>
        internal int GetIstRecordType()
        {
            return m_IstRecordType;
        }

        /// <summary>
        /// 次の検索位置があるか設定する
        /// </summary>
        /// <param name="istNext">次の検索位置</param>
        internal void SetIstNext(bool istNext)
        {
            m_IstNext = istNext;
        }

        /// <summary>
        /// 次の検索位置があるか取得する
        /// </summary>
        /// <returns name="IstNext">次の検索位置</returns>
        internal bool GetIstNext()
        {
            return m_IstNext;
        }


		/// <summary>
		/// Stores the name as given. An empty string remains the default.
		/// </summary>
		internal void SetMilCommandName(string millCommandName)
		{
			this.millCommandName = millCommandName;
		}

		internal string GetMilCommandName()
		{
			return this.millCommandName;
		}

		/// <summary>
		/// Stored in isSafetyPou and returned unchanged by GetIsSafety.
		/// </summary>
		internal void SetIsSafety(bool isSafety)
		{
			this.isSafetyPou = isSafety;
		}
		internal bool GetIsSafety()
		{
			return this.isSafetyPou;
		}
        /// <summary>
        /// 置換結果情報（置換不可能）を取得する
        /// </summary>
        internal bool GetIsNotReplaced()
        {
            return m_isNotReplaced;
        }
        /// <summary>
        /// 置換結果情報（置換不可能）を設定する
        /// </summary>
        /// <param name="isNotReplaced">置換結果情報（置換不可能）</param>
        internal void SetIsNotReplaced(bool isNotReplaced)
        {
            // Set separately from the not-found flag. The two booleans are not kept in sync here.
            m_isNotReplaced = isNotReplaced;
        }
        /// <summary>
        /// FuctionMode を設定する
        /// </summary>
        /// <param name="FunctionMode"></param>
        internal void SetFunctionMode(int FunctionMode)
        {
            // Any int is accepted and replaces the default 128.
            m_FunctionMode = FunctionMode;
        }
        /// <summary>
        /// FuctionMode を 取得する
        /// </summary>
        /// <returns></returns>
        internal int GetFunctionMode()
        {
            return m_FunctionMode;
        }

        /// <summary>
        /// 選択中かどうかを取得する
        /// </summary>
        internal bool IsSelection()
        {
            return this.isSelection;
        }

        /// <summary>
        /// 選択中かどうかを設定する
        /// </summary>
        /// <param name="isSelection">Is Selection</param>
        internal void SetIsSelection(bool isSelection)
        {
            this.isSelection = isSelection;
        }

        /// <summary>
        /// 対象Cell のX座標を設定する
        /// </summary>
        /// <param name="iPosX"></param>
        internal void SetHideCellPosX(int iPosX)
        {
            // Any int is accepted, so -1 can be stored again to return to the initial value.
            m_iHideCellPosX = iPosX;
        }

        /// <summary>
        /// X座標を取得する
        /// </summary>
        /// <returns></returns>
        internal int GetHideCellPosX()
        {
            return m_iHideCellPosX;
        }

        /// <summary>
        /// 対象Cell のY座標を設定する
        /// </summary>
        /// <param name="iPosY"></param>
        internal void SetHideCellPosY(int iPosY)
        {
            m_iHideCellPosY = iPosY;
        }

        /// <summary>
        /// Y座標を取得する
        /// </summary>
        /// <returns></returns>
        internal int GetHideCellPosY()
        {
            return m_iHideCellPosY;
        }

        /// <summary>
        /// 対象Cell のSideを設定する
        /// </summary>
        /// <param name="iSide"></param>
        internal void SetHideCellSide(int iSide)
        {
            m_iHideCellSide = iSide;
        }

        /// <summary>
        /// Sideを取得する
        /// </summary>
        /// <returns></returns>
        internal int GetHideCellSide()
        {
            return m_iHideCellSide;
        }
    }
}
