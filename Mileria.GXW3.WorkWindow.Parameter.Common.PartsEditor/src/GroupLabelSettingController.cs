 /*
  * Connects one element, identified by its ID and child element name, to a
  * GroupLabelSettingItemInfo and runs the checker over that item's edits. The expected order is:
  * the constructor, then Initialize to store the IDs and connect the checker, then
  * BuildItemInfoArray to read the window info and load the current label list into ItemInfo. The
  * checking paths (CheckInputString, CheckPasteString, CheckAndRegistEditValue) each clear the
  * shared checker results first. They then bracket the work between a SAVE_POINT and a SAVE
  * element operation: register the edited list into the entity, run the checks, then issue SAVE.
  * Check results flow back into ItemInfo's error flag through ChangeErrorStatus.
  */
 using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public class GroupLabelSettingController
    {
        /// <summary>
        /// Set by Initialize and passed to every entity, parameter-data and checker call, so
        /// Initialize must run before BuildItemInfoArray or any check.
        /// </summary>
        ulong m_llElementID = 0;
        string m_szChildElementName = "";

	    public GroupLabelSettingItemInfo ItemInfo { get; set; }
        CheckerAccessor m_CheckerAccessor = null;
        protected EventTransfer m_EventTransferInstance = null;

		public GroupLabelSettingController( EventTransfer EventTransferInstance )
		{
			m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = "";
            // The checker is only created here; it is connected in Initialize.
            m_CheckerAccessor = new CheckerAccessor();
            ItemInfo = new GroupLabelSettingItemInfo();
		}

        // 初期化処理
        public bool Initialize( UInt64 llElementID, string szChildElementName )
        {
            // The IDs are stored before the checker connects, so they stay set even when
            // Initialize returns false.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;

            if( !m_CheckerAccessor.ConnectChecker() )
            {
                return false;
            }

            return true;
        }
 
	    //項目リストの作成
		/// <summary>
		/// GroupLabelSetting項目リストを作成する。
		/// </summary>
		/// <returns>True:成功　False:失敗</returns>
        public bool BuildItemInfoArray()
        {

            ST_PARAM_WNDINFO_GROUPLABEL stWndInfo;
            // If the window info cannot be read, ItemInfo is left as it was and nothing is loaded.
            if( !GetGroupLabelSetting( out stWndInfo ) ) return false;

            // This must come before InitializeItemInfo, because NodeID and GroupLabelMaxNum come
            // from this struct; InitializeItem reads values by NodeID and pads the list up to
            // GroupLabelMaxNum.
            ItemInfo.SetWndStructInfo( stWndInfo );

            return ItemInfo.InitializeItemInfo( m_llElementID, m_szChildElementName );
        }

        /// <summary>
        /// 設定された要素より、GroupLabelSetting情報を取得する
		/// </summary>
		/// <param name="stWndInfo">stWndInfo</param>
		/// <returns>True:成功 False:失敗</returns>
        private bool GetGroupLabelSetting( out ST_PARAM_WNDINFO_GROUPLABEL stWndInfo )
		{
            bool bRet = true;

            ParameterDataAccessor da = new ParameterDataAccessor();
            // A failed connect does not skip the next call: GetWndInfo_GroupLabelSetting is what
            // assigns the out parameter, as C# requires on every path. The result is false if
            // either step fails.
            if( !da.ConnectParameterData( m_llElementID ) ) bRet = false;

			if( !da.GetWndInfo_GroupLabelSetting( out stWndInfo ) ) bRet = false;
			return bRet;
		}

        public bool CheckInputString(uint dwCheckItemID, ref String szInputString)
        {
			m_CheckerAccessor.ClearResults();
			// With the shown TryParse the result is always 0 and szInputString is left unchanged.
			// A nonzero code would be raised as a UI error and shown without touching the entity.
			uint dwErrorSubInfo = ItemInfo.TryParse(szInputString, ref szInputString);
			if (0 != dwErrorSubInfo)
			{
				m_CheckerAccessor.MakeUIError(dwErrorSubInfo, 0, 0, 0);
				m_CheckerAccessor.ShowErrorMessage();
				return false;
			}

            // If the save point cannot be set, nothing is registered and no SAVE is issued.
            if( !EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName ) ) return false;
            if (!RegistNodeEdittingValue())
            {
                // SAVE is still issued on failure, so every successful SAVE_POINT is followed by a
                // SAVE.
                EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName );
				return false;
            }

            // Only the simple-parameter check runs here; CheckEditValue also runs the
            // multiple-parameter check.
            bool bRet = m_CheckerAccessor.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName);

            EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName );

            // Any recorded error is shown and makes the result false even if bRet is true. The
            // item's error flag is not updated on this path, because ChangeErrorItems is not
            // called.
            if (m_CheckerAccessor.IsError())
            {
                m_CheckerAccessor.ShowErrorMessage();
                return false;
			}

			return bRet;
        }

        #region 基本操作

        /// <summary>
        /// 項目を初期化する。
        /// </summary>
        public void RestoreDefaultValue(ref OperationData operation)
        {
            // controller is null only when ItemInfo is null.
            GroupLabelSettingItemInfo controller = ItemInfo as GroupLabelSettingItemInfo;
            if (controller != null)
            {
                // Rows passed to ItemInfo are 1-based. For example, with GroupLabelMaxNum 3, rows
                // 1, 2 and 3 map to list indexes 0 to 2.
                for (int count = 0; count < controller.GroupLabelMaxNum; ++count )
                {
                    EdittingData edit = ItemInfo.RestoreDefaultValue(count + 1);

                    // Rows already at the default value come back without changes; only results
                    // reporting IsEditting are collected into the operation.
                    if (edit.IsEditting())
                    {
                        operation.AddData(edit);
                    }
                }
            }
        }

        /// <summary>
        /// 編集状態の値を正式に適用させる。
        /// </summary>
		/// <returns></returns>
        public bool ApplyEditValue()
        {
            return ItemInfo.ApplyEditValue();
        }

        /// <summary>
        /// 現在値がデフォルト値なら true, そうでなければ false を返す
        /// </summary>
		/// <returns></returns>
        public bool IsDefaultValue()
        {
            // -1 makes ItemInfo compare every row against the default.
            return ItemInfo.IsDefaultValue(-1);            
        }

        /// <summary>
        /// 現在値が変更されていたら true, そうでなければ false を返す
        /// </summary>
		/// <returns></returns>
        public bool IsModified()
        {
            return ItemInfo.IsModified();
        }

        /// <summary>
        /// 編集された現在値について整合性チェックを行う。
        /// この関数の意味はチェック結果を反映させること
        /// </summary>
		/// <returns></returns>
		public bool CheckEditValue()          //Used
        {
			// Passing false updates the item's error flag but fires no ActiveParameter event and
			// shows no message.
			m_CheckerAccessor.ClearResults();
			bool bRet = CheckEditValue(m_CheckerAccessor);
			ChangeErrorItems(false);
			return bRet;
		}

        /// <summary>
        /// ユーザーが指定した Checker UI インターフェースポインタを指定                   
        /// 編集された現在値について整合性チェックを行う。
        /// この関数の意味はチェック専用なので、チェック結果を反映させないこと
		/// </summary>
        /// <param name="Checker">チェックに使用する checker</param>
		/// <returns></returns>
        public bool CheckEditValue(CheckerAccessor Checker)
        {
            // The multiple-parameter check runs only if the simple one passes. Results are not
            // cleared here, so they add to whatever the given checker already holds.
            if (!Checker.CheckSimpleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName)) return false;
            if (!Checker.CheckMultipleParameter(ItemInfo.NodeID, m_llElementID, m_szChildElementName)) return false;
			return true;
		}

        public bool CheckAndRegistEditValue()
        {
            // Same SAVE_POINT/register/SAVE bracket as CheckInputString, but it runs both checks
            // and then reports through ChangeErrorItems with its default argument, which may fire
            // the ActiveParameter event and show messages.
            m_CheckerAccessor.ClearResults();

            if (!EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName)) return false;
            if (!ItemInfo.RegistEditValue())
            {
                EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName);
                return false;
            }

            //Rev1.01 チェックし続ける
            bool bRet = CheckEditValue(m_CheckerAccessor);

            // SAVE is issued before the results are reported, whatever the check returned.
            EntityAccessor.OperateElement((uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName);

            // ここでエラーをクリアしない 
            // （このﾒｿｯﾄﾞはﾌｧｲﾙを開いたときに起動しエラーを探索する。
            //  起動の度にこちらの都合でエラーをｸﾘｱしてしまうと次回ｺｰﾙしたときに自分で設計したエラーｺｰﾄﾞが返されてしまう可能性がある。設計者を信じる）
            ChangeErrorItems();

            return bRet;
        }

		/// <summary>
		/// 編集状態の値をエンティティにセットする。
		/// </summary>
		/// <returns></returns>
        public bool RegistNodeEdittingValue()
        {
            return ItemInfo.RegistEditValue();
        }

		/// <summary>
		/// 前提条件が成立しない不正な設定がされているかをチェックし、UIサイドの不整合を検知された際は
		/// そのエラーの種類を返却する。
		/// </summary>
		/// <returns></returns>
        public ushort CheckDataStatus()
        {
            // The status priority is decided in ItemInfo: error first, then a value that differs
            // from the default, then normal.
            ushort status = ItemInfo.CheckDataStatus();
		    return status;
	    }

        /// <summary>
        /// 指定した NodeID をこの項目が含むかチェックする
        /// </summary>
        /// <param name="dwNodeID"></param>
		/// <returns></returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {

            // An item covers exactly one node, so this is a plain equality test.
            return dwNodeID == ItemInfo.NodeID;
		}

		/// <summary>
		/// コピー＆ペーストの際、正しいデータ否かを、項目毎に確認する。
		/// </summary>
		/// <returns></returns>
		public bool CheckPasteString( int iRow, string szPasteString )
		{
            // Follows the same steps as CheckInputString but registers through
            // ItemInfo.RegistEditValue directly.
            m_CheckerAccessor.ClearResults();

		    uint dwErrorSubInfo = ItemInfo.TryParse( szPasteString, ref szPasteString );
		    if( 0 != dwErrorSubInfo )
		    {
		        m_CheckerAccessor.MakeUIError( dwErrorSubInfo, 0, 0, 0 );
		        m_CheckerAccessor.ShowErrorMessage();
		        return false;
		    }

            if( !EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE_POINT, m_llElementID, m_szChildElementName ) ) return false;
		    if( !ItemInfo.RegistEditValue() )
		    {
                EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName );
		        return false;
		    }

		    bool bRet = m_CheckerAccessor.CheckSimpleParameter( ItemInfo.NodeID, m_llElementID, m_szChildElementName );

            EntityAccessor.OperateElement( (uint)EntityAccessor.ElementAccessType.SAVE, m_llElementID, m_szChildElementName );

// ここでエラーをクリアしない 
// （このﾒｿｯﾄﾞはコピー&ペーストの時に起動するのでエラーを探索する。エラーがあった場合このﾒｿｯﾄﾞを抜けた後UIでエラー状態をUIに返しカウントする。
//  ここでエラーをｸﾘｱしてしまうとそのカウントができない）

		    if( m_CheckerAccessor.IsError() )
		    {
		        // Unlike CheckInputString, no message is shown and the results stay in the
		        // checker, so the caller can read and count them.
		        return false;
		    }

			return bRet;
		}

		/// <summary>
		/// エラーが起こった項目を認知するための変更処理を行う
		/// </summary>
		private void ChangeErrorItems(bool isActiveParameter = true)
		{
            // The error list is always passed to ChangeErrorStatus, so the item's error flag is
            // refreshed whether or not the event is fired.
            List<ST_PARAM_CHECKRESULT> errorStateList = new List<ST_PARAM_CHECKRESULT>();
			m_CheckerAccessor.GetErrorInfoList(ref errorStateList);
			ChangeErrorStatus(errorStateList);

			if( isActiveParameter == false )
			{
				return;
			}

			// The first entry of the error list supplies the node ID and sub-info sent with the
			// ActiveParameter event for this element.
			if (m_CheckerAccessor.IsError())
			{
				ParamEventArgs eParam = new ParamEventArgs();
				eParam.dwParam1 = errorStateList[0].dwChkNodeID;
				//---------------------------------------------------------------------- Rev2.00
				// 引数の整理（GXW051803_Review
				eParam.dwParam2 = errorStateList[0].dwSubInfo;
				eParam.bParam1  = true;
				m_EventTransferInstance.FireEvent(m_llElementID ,EventType.ActiveParameter, eParam);
				//----------------------------------------------------------------------

				m_CheckerAccessor.ShowErrorMessage();
			}
			else if (m_CheckerAccessor.IsWarning())
			{
				// A warning is shown only when no error is recorded.
				m_CheckerAccessor.ShowWarningMessage( 0 );
			}
		}

	    // 各項目ごとにエラーの状態を変化させる
        public void ChangeErrorStatus(List<ST_PARAM_CHECKRESULT> CheckResultList)
        {
            // 今のエラーが何のエラーか特定
            int iIndex = CheckResultList.FindIndex(delegate(ST_PARAM_CHECKRESULT stCheckResult)
            { return stCheckResult.dwChkNodeID == ItemInfo.NodeID; });

            // エラーか？
            ItemInfo.SetError(iIndex == -1 ? false : true);
        }

        /// <summary>
        /// グループラベル設定画面表示
        /// </summary>
        /// <param name="iRow">選択行</param>
        /// <param name="GroupLabelList">現在登録されているグループラベル名リスト</param>
        /// <param name="GroupLabelAddList">追加されたグループラベル名リスト</param>
        /// <returns>DialogResult.OK時、GroupLabelLIstに追加すべきラベル名を設定した状態で返却</returns>
        public DialogResult ShowWindow( int iRow, List<string> GroupLabelList, ref List<string> GroupLabelAddList )
        {
            // The using block disposes the dialog after it closes. GroupLabelAddList is replaced
            // only on OK; on any other result the caller's list stays as it was passed in.
            using( GroupLabelAddSelecterDialog dialog = new GroupLabelAddSelecterDialog( GroupLabelList, iRow ) )
            {
                DialogResult dRet = dialog.ShowDialog();
                if( dRet == DialogResult.OK )
                {
                    GroupLabelAddList = dialog.AddGroupLabelList;
                }

                return dRet;
            }
        }
        #endregion
    }
}
