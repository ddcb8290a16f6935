/*
 * Event handlers and setup for the protocol settings dialog, covering loading data, keeping the
 * protocol grid and tree selection in step, and moving from error-list rows to grid cells. SetData
 * must run before the dialog is used: it stores the caller's limits, creates m_Function, fills the
 * control strings, both error maps and the context menu, checks resource limits, then appends
 * library protocols with fixed defaults to m_LibraryData. A change of current cell in the protocol
 * grid scrolls the grid, then selects the matching tree node with AfterSelect detached so the tree
 * cannot drive the grid back. Error-list double-click or Return calls ErrJump, which uses
 * m_ErrMsgMapForErrList to find the grid column to jump to and GetRowIndex to find the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{

    /// <summary>
    /// 定周期機器間通信プロトコル設定ダイアログ
    /// </summary>
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        #region フォームイベント
        /// <summary>
        /// プロトコルリストカレントセルセットイベント
        /// </summary>
        private void OnProtocolCurrentCellChanged(object sender, EventArgs e)
        {
            // カレントセルが登録データのセルで、セルが表示されていない場合
            if (this.dataGridViewProtocol.CurrentCell != null && !this.dataGridViewProtocol.CurrentCell.Displayed)
            {
                // 項目名の列の場合は、NOの列から表示し、それ以外は、選択したセルの列から表示を行う。
                int iStartColumnIndex = this.dataGridViewProtocol.CurrentCell.ColumnIndex;
                // Column 1 is the item-name column, so scrolling starts one column left to keep
                // the No column visible beside it; for example a current cell in column 1 sets the
                // first displayed column to 0, while a cell in column 9 scrolls to column 9.
                if (1 == iStartColumnIndex)
                {
                    iStartColumnIndex = 0;
                }

                // スクロールする列
                this.dataGridViewProtocol.FirstDisplayedScrollingColumnIndex = iStartColumnIndex;
                // Checked again because the horizontal scroll above may already have brought the
                // cell into view; the rows are scrolled only when the cell is still hidden.
                if (!this.dataGridViewProtocol.CurrentCell.Displayed)
                {
                    // 必要であればスクロールする行
                    this.dataGridViewProtocol.FirstDisplayedScrollingRowIndex = this.dataGridViewProtocol.CurrentCell.RowIndex;
                }
            }

            //プロトコルリストグリッド→ツリー連動
            LinkageProtocolGridToTree();
        }

        /// <summary>
        /// プロトコルリスト行番号からNo連動
        /// </summary>
        private void LinkageProtocolGridToTree()
        {
            // カレントセルが未セットの場合、処理を終了する
            if (this.dataGridViewProtocol.CurrentCell == null)
            {
                // With no current cell there is no row to translate into protocol numbers, so the
                // tree selection is left as it is.
                return;
            }

            // The four indexes default to -1 and are filled by GetAllNumber from the grid row;
            // only the protocol, packet and element indexes are used for matching below.
            int iProtocolIndex = -1;
            int iPacketIndex = -1;
            int iElementIndex = -1;
            int iCheckCodeIndex = -1;

            // 行番号からプロトコルNo、パケットNo、パケット構成要素No、検出符号取得
            if (!GetAllNumber(this.dataGridViewProtocol.CurrentCell.RowIndex, out iProtocolIndex, out iPacketIndex, out iElementIndex, out iCheckCodeIndex))
            {
                // The row could not be mapped to protocol numbers, so the tree is not touched.
                return;
            }

            // プロトコルNo、パケットNo、パケット構成要素No
            int[] aiNosArray = new int[4] { -1, -1, -1, -1 };

            // プロトコルNo
            aiNosArray[0] = iProtocolIndex;

            // パケット構成要素以下の場合のみ
            if (6 < this.dataGridViewProtocol.CurrentCell.ColumnIndex)
            {
                // パケットNo
                aiNosArray[1] = iPacketIndex;

                // パケット構成要素No
                aiNosArray[2] = iElementIndex;
            }

            // At this point the search key is {protocol, -1, -1, -1} for columns 0 to 6 and
            // {protocol, packet, element, -1} for columns above 6. For example, column 3 on a row
            // of protocol 2 gives {2,-1,-1,-1} and targets the protocol node, while column 8 on
            // the same row targets the packet and element node. An empty tree has nothing to
            // select.
            if (0 == this.treeView1.Nodes.Count)
            {
                return;
            }

            // プロトコル配下のパケットを取得
            TreeNode tnPacket = this.treeView1.Nodes[0];
            // The walk starts at the first top-level node and moves along siblings with NextNode.
            // When the matching protocol node is reached and a packet is wanted, it steps down to
            // that node's first child and carries on among the children. The loop ends with
            // tnPacket null when no sibling matches.
            while (null != tnPacket)
            {
                // Every node Tag is read as an int array of four numbers in the same layout as
                // aiNosArray; a null tag, or one of another length, ends the search without
                // changing the selection.
                int[] aiNosTag = (int[])tnPacket.Tag;
                if (null == aiNosTag || 4 != aiNosTag.Count())
                {
                    return;
                }

                // プロトコルNoが同じかどうか
                if (aiNosTag[0] == aiNosArray[0])
                {
                    // プロトコルのみが指定された場合はプロトコルノードが対象
                    if (-1 == aiNosArray[1])
                    {
                        // The key asks only for a protocol, so the protocol node itself is the
                        // match.
                        break;
                    }

                    // プロトコルノードが指定された場合は一つ目の子パケットノードが登録対象
                    if (-1 == aiNosTag[1])
                    {
                        // パケットを持っていない場合は処理を終了する
                        if (0 == tnPacket.Nodes.Count)
                        {
                            // A protocol node with no children cannot contain the requested packet
                            // or element, so nothing is selected.
                            return;
                        }

                        // 子ノードを取得
                        tnPacket = tnPacket.Nodes[0];
                        // continue re-checks the first child against the same key without
                        // advancing, so the search then runs through that protocol's child nodes.
                        continue;
                    }

                    // パケットNoが同じかどうか
                    if (aiNosTag[1] == aiNosArray[1] && aiNosTag[2] == aiNosArray[2])
                    {
                        // A child node matches only when both its packet and element numbers equal
                        // the key; the fourth tag value is not compared.
                        break;
                    }
                }

                // 次のノードを持ってくる
                tnPacket = tnPacket.NextNode;
            }

            // 一致したノードが見つかった場合のみ選択する
            if (null != tnPacket)
            {
                // ノードの選択を連動させる(選択イベントで、グリッドからツリーの連動を防ぐため)
                this.treeView1.AfterSelect -= new TreeViewEventHandler(this.OnTreeNodeAfterSelect);
                // AfterSelect is detached around this assignment so that selecting the node does
                // not run OnTreeNodeAfterSelect, which would start tree-to-grid linkage while this
                // method is doing grid-to-tree linkage.
                this.treeView1.SelectedNode = tnPacket;
                // The handler is re-attached straight away so that later selections the user makes
                // in the tree still update the grid.
                this.treeView1.AfterSelect += new TreeViewEventHandler(this.OnTreeNodeAfterSelect);
            }
        }

        #endregion

        /// <summary>
        ///  フォーム終了時の確認表示用のイベント
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // OK以外で閉じられるとき
            if (DialogResult.OK != this.DialogResult)
            {
                // キャンセルの確認
                if (DialogResult.No == MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_PARAM_GENERIC_QRY_CANCEL),
                                                        StringResource.Instance.GetString(GXW3StringID.STR_GXW3_COMMON_INFORMATION),
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Warning,
                                                        MessageBoxDefaultButton.Button2))
                {
                    // Any close without DialogResult.OK, such as the Cancel button or the window's
                    // close box, asks for confirmation with No as the default button; answering No
                    // cancels the close and keeps the dialog open.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// エラーリスト用のセルのダブルクリック処理
        /// </summary>
        private void OnErrListCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // カレントセルがセットされていない場合は終了
            if (null == this.dataGridViewErrorList.CurrentCell)
            {
                // Without a current cell there is no selected error row to jump from.
                return;
            }

            // カレント行以外はダブルクリックしてもジャンプさせない
            if (this.dataGridViewErrorList.CurrentCell.RowIndex != e.RowIndex)
            {
                // Double-clicks that are not on the current row are ignored; for example a header
                // double-click arrives with e.RowIndex -1, which never equals the current row.
                return;
            }

            // エラーリストのダブルクリック→プロトコルグリッド移動
            ErrJump(e.RowIndex);
        }

        /// <summary>
        /// エラーリスト上でキーダウンされたときの処理
        /// </summary>
        private void dataGridViewErrorList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Tab is handled here so that it leaves the error list instead of moving between its
            // cells.
            Keys upKeyCode = Keys.Tab;

            // 入力されたキーが tabの時、フォーカスを移動する
            if (upKeyCode == e.KeyCode)
            {
                // シフトキーが押されていたときはプロトコルリストへ、それ以外はデバイス一括設定ボタンへ移動する
                if (e.Shift)
                {
                    // Shift+Tab moves focus back to the protocol grid.
                    this.dataGridViewProtocol.Focus();
                }
                else
                {
                    // Plain Tab moves focus forward to the device batch setting button.
                    this.button_DeviceBatchSetting.Focus();
                }
                // コードの処理を行うのに、それをもうこれ以上個々のキーハンドラに渡したくない場合trueに設定。
                e.Handled = true;
                // Handled is set before returning so the grid's own Tab handling does not also
                // move the current cell.
                return;
            }

            // 入力されたキーが returnの時、プロトコルリストに移動する
            if (Keys.Return == e.KeyCode)
            {
                // カレントセルが入っていない場合は終了
                if (null == this.dataGridViewErrorList.CurrentCell)
                {
                    // Return with no current row does nothing and leaves Handled false, so default
                    // key processing goes on; with a row, ErrJump runs and Handled stops the
                    // grid's default Return behaviour.
                    return;
                }

                // エラーリストのダブルクリック→プロトコルグリッド移動
                ErrJump(this.dataGridViewErrorList.CurrentCell.RowIndex);

                // コードの処理を行うのに、それをもうこれ以上個々のキーハンドラに渡したくない場合trueに設定。
                e.Handled = true;
            }
        }

        /// <summary>
        /// エラーリスト行選択による入力リスト上のジャンプ
        /// </summary>
        private void ErrJump(int iRowIndex)
        {
            // マイナス指定はしない(ダブルクリックで変な値きます)
            if (0 > iRowIndex)
            {
                // Negative row indexes, such as the -1 a header double-click produces, are
                // rejected before the cells are read.
                return;
            }

            //指定行の情報取得
            int iProtocolIndex = (int)this.dataGridViewErrorList[4, iRowIndex].Value;
            // Columns 4 to 8 of the error list hold each row's protocol, packet, element and check
            // code indexes and its error code. The direct casts need those cells to hold boxed int
            // values, or the enum in column 8; a null or other-type value would throw.
            int iPacketIndex = (int)this.dataGridViewErrorList[5, iRowIndex].Value;
            int iElementIndex = (int)this.dataGridViewErrorList[6, iRowIndex].Value;
            int iCheckCodeIndex = (int)this.dataGridViewErrorList[7, iRowIndex].Value;
            // The error code selects the entry in m_ErrMsgMapForErrList through
            // GetErrMessageForErrList, and Item1 of that entry is the protocol grid column to jump
            // to.
            ProtocolSettingErrCode eErrCode = (ProtocolSettingErrCode)this.dataGridViewErrorList[8, iRowIndex].Value;

            // エラーリストのジャンプ位置取得
            Tuple<int, string> tErrCode = GetErrMessageForErrList(eErrCode);
            // A column of -1 marks errors that have no single cell, such as the protocol count or
            // packet count over the limit, or too many errors found. For these codes an
            // information message is shown in place of a jump.
            if (-1 == tErrCode.Item1)
            {
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_15),
                                StringResource.Instance.GetString(GXW3StringID.STR_GXW3_COMMON_INFORMATION),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }

            // GetRowIndex turns the four indexes back into a protocol grid row; when it returns
            // -1, nothing happens and no message is shown.
            int iTargetRowIndex = GetRowIndex(iProtocolIndex, iPacketIndex, iElementIndex, iCheckCodeIndex);
            if (-1 == iTargetRowIndex)
            {
                return;
            }

            // 入力リストへ移動
            this.dataGridViewProtocol.CurrentCell = this.dataGridViewProtocol[tErrCode.Item1, iTargetRowIndex];
            // Setting CurrentCell first raises OnProtocolCurrentCellChanged and the tree linkage.
            // The two scroll assignments then put the target row at the top and the target column
            // at the far left; for example All_Device moves to column 12 of the found row.
            this.dataGridViewProtocol.FirstDisplayedScrollingRowIndex = iTargetRowIndex;
            // The column is scrolled last so the target column ends up as the first column
            // displayed.
            this.dataGridViewProtocol.FirstDisplayedScrollingColumnIndex = tErrCode.Item1;
        }



        /// <summary>
        /// メイン:ツリー＋グリッド領域のスプリッター移動イベント
        /// </summary>
        private void OnSplitterMovedSplitContainer1Main(object sender, SplitterEventArgs e)
        {
            // The splitter move is handled by the shared SplitterMovedSplitContainer method.
            SplitterMovedSplitContainer();
        }



        /// <summary>
        /// 初期データ設定処理
        /// </summary>
        /// <param name="ProtocolList"></param>
        /// <param name="usElseProtocolNum"></param>
        /// <param name="usElsePacketNum"></param>
        /// <param name="uiElsePacketDataByteSize"></param>
        public bool SetData(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> ProtocolList, string szCultureName, string szTargetLibrary, ushort usElseProtocolNum, ushort usElsePacketNum, uint uiElsePacketDataByteSize, int iResourceSetting, ulong lElementId )
        {
            //設定
            m_ParamProtocolList = ProtocolList;
            // The three Else values are kept and compared below against the resource limits for
            // m_iResourceSetting.
            m_usElseProtocolNum = usElseProtocolNum;
            m_usElsePacketNum = usElsePacketNum;
            m_uiElsePacketDataByteSize = uiElsePacketDataByteSize;
            m_iResourceSetting = iResourceSetting;
            // The element id is stored before m_Function is created, because the constructor below
            // is given m_llElementId. The function object, code map and IO number must be set up
            // before the limit check, which calls m_Function's limit methods.
            m_llElementId = lElementId;

            // ツール知識設定
            m_Function = new SimpleDevCommFunction(m_llElementId);

            //コードマップ生成
            m_Function.CreateDeviceCodemap();

            //DIOのベースを取得
            m_Function.GetIONo();

            //パラメータ編集ダイアログの文字列設定
            InitializeControlString();

            //エラーメッセージ用のMapテーブルの作成
            InitializeErrMsgMap();

            //プロトコルリストのコンテキストメニューの初期設定
            InitializeContextMenu();

            // 上限値超過
            if (this.m_usElseProtocolNum > this.m_Function.GetMaxProtocolNum(this.m_iResourceSetting) ||
                this.m_usElsePacketNum > this.m_Function.GetMaxPacketNum(this.m_iResourceSetting) ||
                this.m_uiElsePacketDataByteSize > this.m_Function.GetMaxPacketDataByteSize(this.m_iResourceSetting))
            {
                // If any one of the three values is above its limit, opening fails. For example,
                // usElseProtocolNum 5 with GetMaxProtocolNum returning 4 shows the error and
                // returns false. The fields and maps set above stay filled, but m_LibraryData is
                // not loaded.
                ShowErrMessage(ProtocolSettingErrCode.Open_Err_MaxOverWithoutOwn);
                // The fields and maps set above stay filled, but m_LibraryData is not loaded.
                return false;
            }

            //ライブラリ情報設定
            if (!string.IsNullOrEmpty(szTargetLibrary) && !string.IsNullOrEmpty(szCultureName))
            {
                // Library protocols are loaded only when both the culture name and the library
                // name are non-empty; otherwise m_LibraryData gets nothing from this call.
                ServiceProvider srvCom = new ServiceProvider();
                ISDCLController serviceProvider = null;
                // The SDCL controller service is obtained through the service bus and returned in
                // serviceProvider.
                srvCom.ProvideService<ISDCLController>(out serviceProvider);
                // tmp starts empty and is passed by ref for GetLibraryProtocolsData to fill with
                // flag and protocol pairs.
                List<System.Collections.Generic.KeyValuePair<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>> tmp = new List<KeyValuePair<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>>();
                // When the controller returns false, no library entries are added and SetData
                // still returns true.
                if (serviceProvider.GetLibraryProtocolsData(szCultureName, szTargetLibrary, ref tmp))
                {
                    foreach (var item in tmp)
                    {
                        // Fields of Item2 are assigned through the tuple's property, which C#
                        // allows only for a reference type, so the defaults below change the same
                        // protocol object that tmp holds.
                        Tuple<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL> protocol = new Tuple<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>(item.Key, item.Value);
                        // The library's timeout, retry count and interval values are overwritten
                        // with fixed defaults: 1000, 3 and 100.
                        protocol.Item2.wTimeout = 1000;
                        protocol.Item2.wRetryTimes = 3;
                        // The error monitoring time depends on the trigger: 30 when byteTrigger is
                        // 1, and 0 for any other trigger value.
                        if (1 == protocol.Item2.byteTrigger)
                        {
                            protocol.Item2.wMonitoringTimeAtError = 30;
                        }
                        else
                        {
                            protocol.Item2.wMonitoringTimeAtError = 0;
                        }
                        protocol.Item2.wInterval = 100;
                        // Each entry keeps the library's bool flag as Item1, and entries are
                        // appended in the order the controller returned them.
                        m_LibraryData.Add(protocol);
                    }
                }
            }
            // True means the limits were met; it does not mean library data was found.
            return true;
        }

        /// <summary>
        /// 結果取得メソッド
        /// </summary>
        /// <returns></returns>
        public List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> GetData()
        {
            // Returns the list object held in m_ParamProtocolList, which is the one passed to
            // SetData unless it is reassigned elsewhere in the class.
            return m_ParamProtocolList;
        }

        /// <summary>
        /// パラメータ定周期通信プロトコル設定ダイアログの文字列設定
        /// </summary>
        private void InitializeControlString()
        {
            // All texts come from the string table, so they follow the current resource language
            // when SetData is called.
            this.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_TITLE);			    // ダイアログのタイトル
            this.button_AddProtocol.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_ADD_BTN_2);  // プロトコル設定追加ボタン
            this.button_DeviceBatchSetting.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_BTN_DEL_DATA);// デバイス設定ボタン
            this.button_OK.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_BTN_ENTRY);		    // OKボタン
            this.button_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_BTN_CANCEL);	    // キャンセルボタン
            // The text " <<" is appended to the folding button's resource text.
            this.button_TreeViewFolding.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_20) + " <<";  // 折りたたみボタン
            this.button_Check.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_18);                   // チェックボタン

            // These labels hold only the captions; the totals and usage rate are not set here.
            LabelTotalProtocolNum.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_0);      // 合計プロトコル数
            this.LabelTotalPacketNum.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_1); // 合計パケット数
            this.LabelTotalDataAreaUseRate.Text = StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_2); // パケットデータ格納エリア占有率

            //▼ツリーの展開：機器間データ通信設定トレビュー(CMN)の定数を再利用します
            this.toolStripButton_Expand.Text = StringResource.Instance.GetString(GXW3StringID.STR_GXW3_013_MAIN_FRAME_211); // ▼ツリー展開
            // ▲ツリーを折りたたむ
            this.toolStripButton_Collapse.Text = StringResource.Instance.GetString(GXW3StringID.STR_GXW3_013_MAIN_FRAME_212); // ▲ツリーを折りたたむ
        }

        /// <summary>
        /// エラーメッセージ用のMapテーブルの作成
        /// </summary>
        private void InitializeErrMsgMap()
        {
            // プロトコルNo
            m_ErrMsgMap.Add(ProtocolSettingErrCode.Edit_ProtocolNo, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_16));            // プロトコルNo
            // 定周期時間間隔(ms)
            m_ErrMsgMap.Add(ProtocolSettingErrCode.Edit_Interval, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_17));              // 定周期時間間隔(ms)
            // 受信電文合否判定
            m_ErrMsgMap.Add(ProtocolSettingErrCode.Edit_ReceiveComparisonResult, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_27));


            // プロトコル数オーバー
            m_ErrMsgMap.Add(ProtocolSettingErrCode.ProtocolAdd_ProtocolNumOver, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_3));

            // パケット数オーバー
            m_ErrMsgMap.Add(ProtocolSettingErrCode.ProtocolAdd_PacketNumOver, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_4));

            // パケットデータ格納エリア上限オーバー
            m_ErrMsgMap.Add(ProtocolSettingErrCode.ProtocolAdd_PacketDataSizeOver, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_5));


            // プロトコル数オーバー
            m_ErrMsgMap.Add(ProtocolSettingErrCode.All_ProtocolNumOver, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_6));

            // パケット数オーバー
            m_ErrMsgMap.Add(ProtocolSettingErrCode.All_PacketNumOver, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_7));

            // パケットデータ格納エリア上限オーバー
            m_ErrMsgMap.Add(ProtocolSettingErrCode.All_PacketDataSizeOver, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_8));

            // 「送信電文・受信電文」づくり時のパケット構成要素なし
            m_ErrMsgMap.Add(ProtocolSettingErrCode.All_No_Element, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_9));

            // 受信電文合否判定
            m_ErrMsgMap.Add(ProtocolSettingErrCode.All_ReceiveComparisonResult, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_28));

            // デバイス情報が未登録
            m_ErrMsgMap.Add(ProtocolSettingErrCode.All_Device, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_11));

            // プロトコルNoの重複
            m_ErrMsgMap.Add(ProtocolSettingErrCode.All_ProtocolNo_Over, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_12));

            //モニタリング監視時間でタイムアウト制御選択かつモニタリング監視時間に0が設定された場合
            m_ErrMsgMap.Add(ProtocolSettingErrCode.All_MonitoringTimeAtError, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_24));

            // 「自動設定」づくり時のプロトコルなし
            m_ErrMsgMap.Add(ProtocolSettingErrCode.DeviceBatchSet_No_Protocol, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_10));

            //制御データ連動型メモリリフレッシュ専用上限超過
            m_ErrMsgMap.Add(ProtocolSettingErrCode.Open_Warning_MaxOver, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_22));

            //制御データ連動型メモリリフレッシュ専用上限超過(自分を除く)
            m_ErrMsgMap.Add(ProtocolSettingErrCode.Open_Err_MaxOverWithoutOwn, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_23));

            //項目名
            m_ErrMsgMap.Add(ProtocolSettingErrCode.Edit_ProtocolOrPacketName, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_18));

            //1パケットにおける構成要素No
            m_ErrMsgMap.Add(ProtocolSettingErrCode.Edit_ElementNo, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_19));

            // 受信パケット追加でパケット数上限エラー
            m_ErrMsgMap.Add(ProtocolSettingErrCode.ReceivePacketAdd_PacketNum, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_20));

            // パケット構成要素の追加で構成要素数上限エラー
            m_ErrMsgMap.Add(ProtocolSettingErrCode.ElementAdd_ElementNum, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_13));
            // パケット構成要素の追加またはコピーで空要素をコピーしようとした場合
            m_ErrMsgMap.Add(ProtocolSettingErrCode.ElementAddOrCopy_NotSetElement, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_26));
            

            // 構成要素の貼り付けでパケットを超過
            m_ErrMsgMap.Add(ProtocolSettingErrCode.PasteElement_SizeOverInPacket, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_25));

            // 受信電文を送信パケットに貼り付けようとした
            m_ErrMsgMap.Add(ProtocolSettingErrCode.PasteElement_NonVerifiedReception_ToSendPacket, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_33));    // 非検証用の受信電文選択を送信電文にペーストしようとした

            // 最後のパケットまたは構成要素の削除
            m_ErrMsgMap.Add(ProtocolSettingErrCode.DeletePacketOrElement_LastItem, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_14));

            // After this entry, the second table m_ErrMsgMapForErrList pairs each code with the
            // protocol grid column that ErrJump moves to, where -1 means there is no cell to jump
            // to. Most of its messages have line breaks replaced by spaces so they fit on one
            // error-list row; the later entries use their strings unchanged.
            m_ErrMsgMap.Add(ProtocolSettingErrCode.MultipleDelete_No_Protocol, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_32));

            //※ForIEC61131-3 シンプル自動(パラメータ)対応
            m_ErrMsgMap.Add(ProtocolSettingErrCode.ExistMultiMissCheckCodeElement, StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_34));



            //エラーリストに表示されるメッセージ--------------------------------------------------------------------

            // 定周期時間間隔(ms)
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.Edit_Interval, new Tuple<int, string>(3,
                                                                                                                  StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_17).Replace("\n", " ")));
            // プロトコル数超過
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.All_ProtocolNumOver, new Tuple<int, string>(-1,
                                                                                                                  StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_6).Replace("\n", " ")));

            // パケット数オーバー
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.All_PacketNumOver, new Tuple<int, string>(-1,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_7).Replace("\n", " ")));
            // パケットデータ格納エリア上限オーバー
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.All_PacketDataSizeOver, new Tuple<int, string>(-1,
                                                                                                                  StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_8).Replace("\n", " ")));

            // 「送信電文・受信電文」づくり時のパケット構成要素数
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.All_No_Element, new Tuple<int, string>(10,
                                                                                                                  StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_9).Replace("\n", " ")));

            // 受信電文合否判定
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.All_ReceiveComparisonResult, new Tuple<int, string>(5,
                                                                                                                  StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_28).Replace("\n", " ")));

            // デバイス情報が未登録
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.All_Device, new Tuple<int, string>(12,
                                                                                                                  StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_11).Replace("\n", " ")));

            // プロトコルNoの重複
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.All_ProtocolNo_Over, new Tuple<int, string>(0,
                                                                                                                  StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_12).Replace("\n", " ")));

            // エラー数超過
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.All_FoundErrorNumOver, new Tuple<int, string>(-1,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_35)));

            //項目名
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.Edit_ProtocolOrPacketName, new Tuple<int, string>(1,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_18).Replace("\n", " ")));

            // LENGTH計算範囲が構成要素数を超過
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_LengthRangeExceedElementNum, new Tuple<int, string>(12,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_36)));

            // LENGTHが最終要素の場合の警告
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_LengthLastElement, new Tuple<int, string>(12,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_37)));

            // LENGTH計算範囲の重複
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_LengthRangeOverlap, new Tuple<int, string>(12,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_38)));

            // 可変長データがLENGTH計算範囲外の場合の警告
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_VLE_NotInCalcRange, new Tuple<int, string>(7,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_39)));

            // 可変仕様時のLENGTH計算検出範囲チェック_任意LENGTH範囲オーバー警告
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_VLE_InCalcRange_LengthPos, new Tuple<int, string>(12,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_40)));

            // 可変仕様時のLENGTH計算検出範囲チェック_可変データサイズ範囲外の警告
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_VLE_InCalcRange_VLEPos, new Tuple<int, string>(7,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_41)));

            // 可変にて様々な値が設定されてくるときのLENGTH計算警告
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_VariableTotalDataSize, new Tuple<int, string>(7,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_61)));

            //※ForIEC61131-3 シンプル自動(パラメータ)対応
            // 容認コード要素が複数設定されている
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.ExistMultiMissCheckCodeElement, new Tuple<int, string>(10,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_34)));

            // 容認コードの範囲が有効範囲を超えている
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_MissCheckCodeRangeOverValidityRange, new Tuple<int, string>(12,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_42)));

            // 容認コード要素が先頭要素の場合
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_MissCheckCodeIsFirstElement, new Tuple<int, string>(10,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_43)));

            // 容認コードの範囲が構成要素数を超えている
            this.m_ErrMsgMapForErrList.Add(ProtocolSettingErrCode.PacketCheck_MissCheckCodeRangeExceedElementNum, new Tuple<int, string>(12,
                                                                                                                 StringResource.Instance.GetString(GXW3StringID.STR_PARAM_PARTS_002_COMMON_62)));
        }


    }
}
