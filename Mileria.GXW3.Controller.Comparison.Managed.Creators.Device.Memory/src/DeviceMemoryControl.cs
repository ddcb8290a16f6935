/*
 * Fills a virtual list view with device-memory comparison rows taken from the abstraction's result
 * list, and lets the user jump from one selected row to the matching source element. Update
 * applies the colour and font, then rebuilds the rows through DrawListView while layout is
 * suspended. Each row carries its 1-based position in the result list in its first sub-item's Tag,
 * which CanJump and Jump use to find the selected row's record again. Jump checks the selection
 * and status, JumpByIndex asks GetJumpString for the jump text, and JumpOnJumpAction hands that
 * text to an IJumpAction service.
 */
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Device.Memory {
    using System; 
    using System.Collections.Generic; 
    using System.Drawing; 
    using System.Windows.Forms; 

    using Mileria.GXW3.Entity.Managed.Base.User; 
    using Mileria.GXW3.Entity.Managed.Base.Comparison; 
    using Mileria.GXW3.Entity.Managed.Framework; 
    using Mileria.GXW3.Controller.Comparison.Managed.Comparers; 
    using IJumpAction = Mileria.GXW3.Controller.Action.Managed.IJumpAction; 
    using ActionApplicationException = Mileria.GXW3.Controller.Action.Managed.ActionApplicationException; 
    using ActionSystemException = Mileria.GXW3.Controller.Action.Managed.ActionSystemException; 

    using Mileria.GXW3.Standard.Managed.PAC; 
    using Mileria.GXW3.Resource.StringTable.Managed; 
    using Mileria.GXW3.Resource.Common; 
    using Mileria.GXW3.ServiceBus.Managed; 

    /// <summary>デバイスメモリ比較結果一覧のコントロールクラス</summary> 
    public class DeviceMemoryControl
        <TPresentation, TAbstraction> : ListControl<TPresentation, TAbstraction>
        where TPresentation : ListPresentation, new()
        where TAbstraction : DeviceMemoryAbstraction, new() {

        /// <summary> アイコン</summary> 
        public override Image Icon { get { return _abstraction.Icon; } }

        /// <summary>コンストラクタ</summary> 
        public DeviceMemoryControl() { } 

        /// <summary>デストラクタ</summary> 
        ~DeviceMemoryControl() { }

        /// <summary>ビューの更新</summary> 
        /// <param name="e">比較結果</param> 
        /// <param name="colorFont">色フォント情報</param> 
        public override void Update(IBaseResult e, IColorFontInfo colorFont) {
          // DrawListView takes the list font from the abstraction, so the colour and font are
          // refreshed before the rows are rebuilt.
          this._abstraction.UpdateColorFont(colorFont);
          // Layout is suspended while every row is replaced; ResumeLayout(false) followed by
          // PerformLayout then runs a single layout pass.
          _presentation.ListView.SuspendLayout();
          DrawListView();
          _presentation.ListView.ResumeLayout(false);
          _presentation.ListView.PerformLayout();
        } 

        protected override void DrawListView() {
            IBaseResult result = _abstraction.ResultElement;
              IComparer comparer = null;
              // The comparer is looked up by the result's ComparerKey. The summary value from
              // CompareDetail is kept until all rows are added, then passed to SetStatusText.
              _sProvider.ProvideService<IComparer>(out comparer, result.ComparerKey);
              int nSummary = comparer.CompareDetail(result.Id);
              _presentation.ListView.Font = _abstraction.Font;
            // The virtual size drops to 0 before the cache is cleared, so the view does not ask
            // for rows while the cache is cleared and refilled.
            this._presentation.ListView.VirtualListSize = 0;                            // 行数をリセットして再描画
            this._presentation.ListView.ListViewItemCache.Clear();
              IListType list = this._abstraction.ResultList;
              for (int index = 0; index < list.GetCount(); ++index) {
                   // メモリの比較情報
                Dictionary<string, string> record = this._abstraction.ResultList.At(index);
                  // The parsed status is kept in the item's Tag and also chooses the result text
                  // for the last column.
                  int status = record["ResultStatus"].ToInt();                              // 比較ステータス

                  // １行挿入
                ListViewItem lvItem = new ListViewItem(new string[] {
                    record["Number"],                   //メモリ番号
                    record["DevName"],                  //デバイス/バッファ名
                    record["SrcDataName"],              //比較元詳細データ名
                    record["DstDataName"],              //比較先詳細データ名
                    _abstraction.GetResultText(status)  //結果
                });
                lvItem.UseItemStyleForSubItems = true;
                lvItem.Tag = status;
                // Stores the 1-based result index. For example, the third record (index 2) gets
                // Tag 3, and CanJump and Jump subtract 1 to read record 2 again.
                lvItem.SubItems[0].Tag = index + 1;
                // DrawRowColor returns the item that is cached, so its return value replaces
                // lvItem.
                lvItem = DrawRowColor(lvItem);
                
                this._presentation.ListView.ListViewItemCache.Add(lvItem);
            }
            this._abstraction.SetStatusText(nSummary);

              // There is one cached item per result record, so the row count equals the number of
              // records.
              this._presentation.ListView.VirtualListSize = this._presentation.ListView.ListViewItemCache.Count; // 行数を再設定して再描画
        }

        ///<summary>移動可能かを判定する</summary>
        ///<returns>移動可能な場合は真、それ以外は偽を返す</returns>
        public override bool CanJump() {
            // A jump needs exactly one selected row. With none or several selected, the answer is
            // false.
            if(1 == this._presentation.ListView.SelectedIndices.Count) {
                int nSelectedIndex = this._presentation.ListView.SelectedIndices[0];
                int index = (int)this._presentation.ListView.ListViewItemCache[nSelectedIndex].SubItems[0].Tag - 1;
                Dictionary<string, string> list = this._abstraction.ResultList.At(index);

                int status = list[this._abstraction.ResultStatus].ToInt();
                // Status 2 (same value) and 16 (memory count mismatch) are never jumpable.
                if(status == 2 || status == 16)   // 同値 or メモリ数不一致
                    return false;
                ulong id = 0;
                // If the ID does not parse, id stays 0 before the existence check.
                ulong.TryParse(list[this._abstraction.SrcElementID], out id);
                // The source element must exist and belong to the current project.
                if(!this._abstraction.IsExistElement(id))
                    return false;
                if(!this._abstraction.IsCurrentProject(id))
                    return false;
                return true;
            }
            return false;
        }

        ///<summary>移動処理を行う</summary>
        public override void Jump() {
            // With zero or several rows selected, an information box titled with the application
            // name is shown and nothing else happens.
            if(1 != this._presentation.ListView.SelectedIndices.Count) {
                MessageBox.Show(
                    this._abstraction.GetString(GXW3StringID.STR_50002),
                    this._abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }

            int nSelectedIndex = this._presentation.ListView.SelectedIndices[0];
            int index = (int)this._presentation.ListView.ListViewItemCache[nSelectedIndex].SubItems[0].Tag - 1;
            Dictionary<string, string> list = this._abstraction.ResultList.At(index);

            ulong id = 0;
            ulong.TryParse(list[this._abstraction.SrcElementID], out id);
            // Only an existing element from another project stops the jump here without a message.
            // A missing element goes on, and JumpByIndex then reports it.
            if(this._abstraction.IsExistElement(id) && !this._abstraction.IsCurrentProject(id))
                return;

            int status = list[this._abstraction.ResultStatus].ToInt();
            // Status 16 returns without a message. Status 2 goes on, and GetJumpString gives an
            // empty string for it, which JumpByIndex reports with STR_50003.
            if(status == 16)    /* メモリ数不一致 */
                return;

            this.JumpByIndex(index);
        }

        ///<summary>ページ遷移のイベントハンドラ</summary>
        public override void OnNextPage() {
            // Moving to the next page runs the same checks and jump as Jump.
            this.Jump();
        }

        ///<summary>指定インデックスの移動先情報の画面へ移動する</summary>
        ///<param name="index">比較結果のインデックス</param>
        private void JumpByIndex(int index) {
            Dictionary<string, string> record = this._abstraction.ResultList.At(index);        
            string jumpInfo = this.GetJumpString(record);

            // A null result (target could not be found) shows STR_50001 and an empty one (cannot
            // move) shows STR_50003. Focus then returns to the list.
            if(string.IsNullOrEmpty(jumpInfo)) {
                MessageBox.Show(
                    (null == jumpInfo)
                        ? this._abstraction.GetString(GXW3StringID.STR_50001)
                        : this._abstraction.GetString(GXW3StringID.STR_50003),
                    this._abstraction.GetCommonString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                this._presentation.ListView.Focus();
                return;
            }

            this.JumpOnJumpAction(jumpInfo);
        }

        ///<summary>移動先情報を取得する</summary>
        ///<param name="record">比較結果</param>
        ///<returns>移動先情報</returns>
        ///<remarks>
        /// nullは、存在しない要素が対象または移動先が割り出し出来なかった場合
        /// 空文字は、移動できない場合
        ///</remarks>
        private string GetJumpString(Dictionary<string, string> record) {
            string jumpInfo = null;

            // Any exception while reading the record or building the jump text leaves jumpInfo
            // null, so the caller shows STR_50001.
            try {
                int status = record[this._abstraction.ResultStatus].ToInt();

                switch(status) {
                // Statuses 0, 1 and 3 build the jump text from the source element ID and device
                // name.
                case 0: // デバイスが削除された
                case 1: // メモリが削除されていた
                case 3: // 比較元にのみ存在
                    ulong id = 0;
                    ulong.TryParse(record[this._abstraction.SrcElementID], out id);
                    jumpInfo = this._abstraction.MakeJumpInfo(id, record[this._abstraction.DevName]);
                    // An empty result from MakeJumpInfo becomes null, so empty stays reserved for
                    // "cannot move".
                    if (string.IsNullOrEmpty(jumpInfo))
                        jumpInfo = null;
                    break;
                case 2: // 同値
                    jumpInfo = string.Empty;
                    break;
                }
            }
            catch(Exception) { }

            // Any status not handled above returns null.
            return jumpInfo;
        }

        /// <summary>
        /// 移動通知
        /// </summary>
        /// <param name="szJumpInfo">ウィンドウの生成に必用な情報</param>
        private void JumpOnJumpAction(string szJumpInfo) {
              // ActionApplicationException and ActionSystemException are caught and ignored, so a
              // failed jump gives no message. Other exceptions reach the caller.
              try {
                  // A new ServiceProvider is created here, not the _sProvider used in
                  // DrawListView.
                  ServiceProvider provider = new ServiceProvider();
                  IJumpAction jumpAction = null;
                  provider.ProvideService<IJumpAction>(out jumpAction);
                    jumpAction.Jump(szJumpInfo);
              }
              catch(ActionApplicationException) {
                   /* 想定エラー */
                }
              catch(ActionSystemException) {
                   /* 致命的エラー */
                 }
        }
   }
  }
