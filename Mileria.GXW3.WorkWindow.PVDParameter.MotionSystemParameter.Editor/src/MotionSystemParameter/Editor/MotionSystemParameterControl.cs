/*
 * Hosts the parameter editor for the motion-system declaration. Initialize fixes the editor's
 * display and toolbar settings, creates an entity accessor, then lets the base class build the
 * editor control. Display switching, cursor jumps and check-view switching are all passed on to
 * the inner editor control through IPVDBaseEditorControl. CheckParameter gathers only the edited
 * cells, sends them to the checker service, and on an error moves the cursor to the reported cell
 * and shows the message.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Editor
{
    /// <summary>
    /// コントロールクラス
    /// </summary>
    public class MotionSystemParameterControl : PVDEditorControl
    {
        /// <summary>
        /// 定数定義（派生クラスをまたがって使用）
        /// </summary>
        private static class StrDefine
        {
            /// <summary>ラベルプレフィックス</summary>
            public const string prefix = "MotionSystemParameter";                      // ラベルプレフィックス
            /// <summary>PVD宣言名(運動系機構系)</summary>
            public const string DeclName = "MT_SYSTEM";                                // PVD宣言名(運動系機構系)
        }
        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionSystemParameterControl" /> class.
        /// </summary>
        public MotionSystemParameterControl()
            : this(PVDEventTransfer.Instance)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MotionSystemParameterControl" /> class.
        /// </summary>
        /// <param name="EventTransferInstance">イベント振り分けクラスインスタンス</param>
        protected MotionSystemParameterControl(PVDEventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="llDataElementID">データエレメントID</param>
        /// <param name="llTreeViewID">ツリービューID</param>
        /// <param name="llSelectedTreeViewID">選択中ツリービューID</param>
        /// <param name="llTopElementID">先頭データエレメントID</param>
        /// <returns>True：成功</returns>
        public override bool Initialize(ulong llDataElementID, ulong llTreeViewID, ulong llSelectedTreeViewID, ulong llTopElementID)
        {
            // Stays false if base initialization fails, so the control is never built in that
            // case.
            bool blRet = false;
            // Settings go into the inherited fields before base.Initialize and BuildControl run,
            // so both calls already see the label prefix and support flags.
            _setInitialValue();

            // The entity accessor is created and bound to the data element ID before the base
            // initialization, which then creates the parameter data accessor.
            m_gcEntityAccessor = new EntityAccessorMotionSystemParameter();
            m_gcEntityAccessor.Initialize(llDataElementID);

            // パラメータデータアクセサの作成
            blRet = base.Initialize(llDataElementID, llTreeViewID, llSelectedTreeViewID, llTopElementID);
            // BuildControl runs only after a successful base initialization; a failure there is
            // returned without building anything.
            if (blRet)
            {
                // エディタコントロールの作成
                blRet = base.BuildControl();
            }
            // True only when both base initialization and control building succeeded.
            return blRet;
        }

        /// <summary>
        /// 各種初期値を設定する
        /// </summary>
        private void _setInitialValue()
        {
            //------------// 必ず必要なもの
            m_szLabelPrefix = StrDefine.prefix;

            //------------// ToolBarIcon周り
            m_stSupport.bReadWriteCom      = false;  // 読込書出アイコンを表示するか？
            m_stSupport.bGetInstanceFromJson = false;      // Jsonファイルからインスタンス名を生成するか？

            //------------// パラメーターチャート一括機能
            m_stSupport.bSetDefault  = true;   // デフォルト値設定ボタンの表示
            m_stSupport.bSetApply    = true;   // 一括適用ボタンの表示
            m_stSupport.bInstanceNumGrowable = false;  // インスタンス数が可変かどうか

            //------------// オートセーブ周り
            m_ulPVDAutoSave = 0;      // PVD自動保存 0:自動保存無し
            
            //------------// デフォルト表示の設定
            m_bAutoColWidth = true;      // 列幅を自動調整する
            m_bColTitleEleName  = false;   // 列名をＩＤにする

        }
        /// <summary>
        /// 保持しているパラメータから描画情報を作成する。　派生クラス用
        /// </summary>
        /// <param name="szDeclName">宣言名</param>
        /// <returns>True：成功</returns>
        protected override bool DisplayParameterData(string szDeclName)
        {
            // A direct cast, so an inner editor that does not implement IPVDBaseEditorControl
            // throws InvalidCastException here.
            IPVDBaseEditorControl IF = (IPVDBaseEditorControl)m_BaseEditorCtrl;

            // 描画情報切替。
            IF.SwitchingShowGroup(szDeclName, m_stActiveGroup.wGroupID, true, false, false);

            // カーソル移動
            IF.JumpCursor((int)m_stActiveGroup.dwJumpRow, 1, true);

            // Always true; the inner calls return nothing that is checked.
            return true;
        }
        /// <summary>
        /// カーソル移動
        /// </summary>
        /// <param name="iRowNo">行の位置</param>
        /// <param name="iColNo">列の位置</param>
        protected override void JumpCursor(int iRowNo, int iColNo)
        {
            // Column 1 is not fixed here: the caller's row and column are passed on unchanged.
            IPVDBaseEditorControl IF = (IPVDBaseEditorControl)m_BaseEditorCtrl;
            IF.JumpCursor(iRowNo, iColNo, true);
        }

        /// <summary>
        /// パラメータチェック下層部品表示切り替え
        /// </summary>
        /// <param name="wGroupID">リボンのカテゴリ</param>
        /// <returns>falseは来ない</returns>
        protected override bool SwitchingCheckParameter(ushort wGroupID)
        {
            IPVDBaseEditorControl IF = (IPVDBaseEditorControl)m_BaseEditorCtrl;
            // The group ID is passed on unchanged.
            IF.SwitchingCheckParameter(wGroupID);
            // Always true, as the doc comment states.
            return true;
        }
        /// <summary>
        /// エラー、ワーニングクリア
        /// </summary>
        protected override void ClearEvent()
        {
            // Errors and warnings are cleared only for this control's data element ID.
            m_EventTransferInstance.ClearEvent(m_llDataElementID);
        }

        /// <summary>
        /// パラメータチェック
        /// </summary>
        /// <returns>True：成功</returns>
        protected override bool CheckParameter()
        {
            // Never set to false later; failures leave the method through the early return
            // instead.
            bool blRet = true;

            ICheckerController Check;
            ServiceProvider servicePvd = new ServiceProvider();
            // The checker controller comes from the service bus through an out parameter.
            servicePvd.ProvideService(out Check);
            // Holds the single name "MT_SYSTEM", so the loop body runs once.
            List<string> listDeclNames = new List<string> { "MT_SYSTEM" };
            foreach (var szDeclName in listDeclNames)
            {
                // 指定した位置から宣言名を取得する
                List<ST_PARAMINFO> listPos = new List<ST_PARAMINFO>();
                // listPos gets one entry per row of the declaration; its count later sets how many
                // rows are read.
                m_gcParamDataAccessor.CreateTreeInfo(szDeclName, 1, listPos, "", false, false);
                // 指定した位置からデータ部の列を取得する
                List<string> szColNameList = new List<string>();
                // The column count read here sets how many columns of cells are read.
                m_gcParamDataAccessor.GetColInfo(szColNameList);
                // 宣言単位データ部セル情報を取得する
                List<ST_CELL_VALUE> stCellValueList = new List<ST_CELL_VALUE>();
                // Reads the block that starts at row 1, column 1 and spans listPos.Count rows by
                // szColNameList.Count columns; with 5 rows and 3 columns that is up to 15 cells.
                m_gcParamDataAccessor.GetCellValueList(1, 1, listPos.Count, szColNameList.Count, stCellValueList, 1);
                // PVDラベル情報を取得する
                Dictionary<int, LABEL_INFO> stLabelInfoDict = new Dictionary<int,LABEL_INFO>();
                // Label info is keyed by row number and gives each checked cell its path.
                m_gcParamDataAccessor.GetLabelInfoList(-1, -1, ref stLabelInfoDict, true, false, false);
                // 編集されたセルからチェック用データを作成する
                List<ST_CHECK_DATA_MANAGE> stParamValuelist = new List<ST_CHECK_DATA_MANAGE>();
                foreach (ST_CELL_VALUE stCellValue in stCellValueList)
                {
                    // Reset for each cell so that one cell's edit state cannot carry over to the
                    // next.
                    bool bEditFlg = false;
                    // Only cells whose edit state is set go to the checker; cells that were not
                    // edited are skipped.
                    m_gcParamDataAccessor.GetStateEdit(stCellValue.iRowNo, stCellValue.iColNo, ref bEditFlg);
                    if (bEditFlg == true)
                    {
                        ST_CHECK_DATA_MANAGE stParamValue = new ST_CHECK_DATA_MANAGE();
                        stParamValue.dwRowNo    = (ulong)stCellValue.iRowNo;
                        stParamValue.dwColNo    = (ulong)stCellValue.iColNo;
                        stParamValue.szValue    = stCellValue.szValue;
                        // A row with no label entry gets an empty path rather than throwing
                        // KeyNotFoundException.
                        if (stLabelInfoDict.ContainsKey((int)stParamValue.dwRowNo) == true)
                        {
                            stParamValue.szPath = stLabelInfoDict[(int)stParamValue.dwRowNo].RawStringFromPVD;
                        }
                        else
                        {
                            stParamValue.szPath = "";
                        }
                        stParamValuelist.Add(stParamValue);
                    }
                }
                ST_RESULT_DATA Tmp = new ST_RESULT_DATA();
                // Init is called before the checker fills the result, so bError starts from a
                // known state.
                Tmp.Init();
                Check.CheckParameterMotionSystem(stParamValuelist, szDeclName, ref Tmp);
                // The first declaration with an error ends the check; the remaining names in the
                // list are not checked.
                if (Tmp.bError == true)
                {
                    ParamEventArgs eventArgs = new ParamEventArgs();
                    eventArgs.JumpType = ParamEventArgs.JumpTypes.Error;
                    // Here an "as" cast is used, so an editor without the interface just skips the
                    // cursor jump and the message still appears.
                    IPVDBaseEditorControl IF = m_BaseEditorCtrl as IPVDBaseEditorControl;
                    if (IF != null)
                    {
                        // The checker's row and column pick the cell to jump to, with JumpType set
                        // to Error.
                        IF.JumpCursorFromOutput((int)(Tmp.dwRowNo), (int)(Tmp.dwColNo), szDeclName, eventArgs);
                    }
                    // ジャンプ先の画面が出力されるとボックスが最前面にならないのでOwnerは設定しない
                    string caption = PVDStringResource.Instance.GetString( (GXW3StringID)10000 );
                    MessageBox.Show(Tmp.szErrorMessage,
                                    caption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                    // False tells the caller the check failed.
                    return false;
                }
            }

            return blRet;
        }

        /// <summary>
        /// 保持しているリソースの破棄
        /// </summary>
        /// <param name="disposing">マネージリソースも破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // The guard covers the case where no component container was ever assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base is always disposed, whether or not components existed.
            base.Dispose(disposing);
        }
    }
}
