/*
 * Opens the PC read/write dialog, reads from the PLC through a read controller, and keeps the
 * favorite and display-item checkbox settings in the "User" entity tree. It also tears down
 * per-session state when the dialog closes. Controllers are fetched from a new ServiceProvider on
 * each call rather than kept in fields. The dialog, favorite dialog, view-model data and label
 * initial data are shared fields. The open methods call UpdateDiffWriteChkBoxStatus(1) and Close
 * calls it with -1, so each open should be matched by a Close. PLCRead stores the settings and
 * picks the parent window, then PLCReadMain wraps the read between suspend and resume of project
 * data changes, with a reading flag set before the read and cleared after it.
 */
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
    using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.ServiceBus;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.ServiceBus.Managed.Background;
    using Mileria.GXW3.Utility.Managed.Online.GXTrace;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class PLCDataOperationCommonCtrl : PLCDataOperationCommonCtrlBase, IPLCDataOperation
    {
        /// <summary>
        /// Shows the PC read/write dialog for a device memory range. The system monitor window owns
        /// it when that window's handle is available; otherwise it is centered on the working area.
        /// The result variable is never reassigned, so every normal return yields
        /// DialogResult.Cancel, whatever the user did in the dialog. MakeSysMonStatus(false) runs
        /// only after the dialog call returns without throwing.
        /// </summary>
        public virtual DialogResult DoDevMemRangeRW()
        {
            DialogResult ret = DialogResult.Cancel;
            try
            {
                // 排他制御
                this.UpdateDiffWriteChkBoxStatus(1);
                // A new provider is created per call; no controller reference outlives this
                // method.
                ServiceProvider provider = new ServiceProvider();

                // SMonのハンドルを取得する
                ISystemMonitorController sMonCtrl;
                provider.ProvideService(out sMonCtrl);
                // A zero handle means no system monitor window could be found, which selects the
                // centered branch below.
                System.IntPtr sMonHandle = sMonCtrl.GetWindowHandle();
                if (IntPtr.Zero != sMonHandle)
                {
                    // ownerをSMonに設定する
                    new MainframeWrapper(sMonHandle);

                    // SMonのPCリード・ライトを表示
                    this.m_PcReadWriteDlg.DoDevMemRangeRW(sMonHandle);
                }
                else
                {
                    // SMonのハンドルが取得できない場合はデスクトップの中央に表示する
                    this.m_PcReadWriteDlg.StartPosition = FormStartPosition.CenterScreen;
                    // Centering example: a 1920x1040 working area and an 800x600 dialog give Left
                    // = 960 - 400 = 560 and Top = 520 - 300 = 220.
                    int height = Screen.GetWorkingArea(this.m_PcReadWriteDlg).Height;
                    int width = Screen.GetWorkingArea(this.m_PcReadWriteDlg).Width;
                    this.m_PcReadWriteDlg.Left = (width / 2) - (this.m_PcReadWriteDlg.Width / 2);
                    this.m_PcReadWriteDlg.Top = (height / 2) - (this.m_PcReadWriteDlg.Height / 2);
                    // A zero handle is passed in place of the system monitor handle when the
                    // dialog has no such owner.
                    this.m_PcReadWriteDlg.DoDevMemRangeRW((IntPtr)0);
                }
            }
            catch (Exception)
            {
                // On any failure the dialog field is set to null before rethrowing.
                // MakeSysMonStatus is then skipped because control leaves by the throw.
                m_PcReadWriteDlg = null;
                throw;
            }
            base.MakeSysMonStatus(false);
            return ret;
        }

        /// <summary>
        /// Places the dialog the same way as DoDevMemRangeRW and passes szFolderPath through
        /// unchanged. Returns OK only when the dialog's DoRecProjectRead reports true; otherwise it
        /// returns Cancel.
        /// </summary>
        public virtual DialogResult DoRecProjectRead(string szFolderPath)
        {
            DialogResult ret = DialogResult.Cancel;
            // Both branches below overwrite this value before it is tested, so its starting true
            // never decides the result.
            bool bRet = true;

            try
            {
                // SMonのハンドルを取得
                this.UpdateDiffWriteChkBoxStatus(1);
                ServiceProvider provider = new ServiceProvider();
                ISystemMonitorController sMonCtrl;
                provider.ProvideService(out sMonCtrl);
                System.IntPtr sMonHandle = sMonCtrl.GetWindowHandle();

                if (IntPtr.Zero != sMonHandle)
                {
                    // ownerをSMonに設定する
                    new MainframeWrapper(sMonHandle);

                    // SMonのPCリード・ライトを表示
                    bRet = this.m_PcReadWriteDlg.DoRecProjectRead(szFolderPath, sMonHandle);
                }
                else
                {
                    // SMonのハンドルが取得できない場合はデスクトップの中央に表示する
                    this.m_PcReadWriteDlg.StartPosition = FormStartPosition.CenterScreen;
                    int height = Screen.GetWorkingArea(this.m_PcReadWriteDlg).Height;
                    int width = Screen.GetWorkingArea(this.m_PcReadWriteDlg).Width;
                    this.m_PcReadWriteDlg.Left = (width / 2) - (this.m_PcReadWriteDlg.Width / 2);
                    this.m_PcReadWriteDlg.Top = (height / 2) - (this.m_PcReadWriteDlg.Height / 2);
                    bRet = this.m_PcReadWriteDlg.DoRecProjectRead(szFolderPath, (IntPtr)0);
                }

                // Example: if the dialog returns false, ret stays at its initial Cancel.
                if (bRet)
                {
                    ret = System.Windows.Forms.DialogResult.OK;
                }

            }
            catch (Exception)
            {
                m_PcReadWriteDlg = null;
                throw;
            }
            base.MakeSysMonStatus(false);
            return ret;
        }


        /// <summary>
        /// Ignores Parent and always returns true.
        /// </summary>
        public virtual bool DoModeless(IntPtr Parent)
        {
            return true;
        }

        /// <summary>
        /// ダイアログを閉じた時
        /// </summary>
        /// <returns>関数の成否</returns>
        public virtual bool Close()
        {
            // Clean-up runs in a fixed order: slave unit item lists on five controllers, the
            // diff-write status decrement, other-file deletion, profile entity removal, and
            // finally clearing the New-read state. Any exception returns false and skips the
            // remaining steps, so clean-up can stop partway.
            try
            {
                ServiceProvider provider = new ServiceProvider();
                IPLCDataOperationWriteController writer = null;
                provider.ProvideService(out writer);
                // A controller the provider does not supply is skipped, and clean-up goes on with
                // the next one.
                if (writer != null)
                {
                    writer.ClearSlaveUnitItemDataList();
                }
                IPLCDataOperationReadController reader = null;
                provider.ProvideService(out reader);
                if (reader != null)
                {
                    reader.ClearSlaveUnitItemDataList();
                }
                IPLCDataOperationDeleteController deleter = null;
                provider.ProvideService(out deleter);
                if (deleter != null)
                {
                    deleter.ClearSlaveUnitItemDataList();
                }

                IPLCDataOperationMemCardWriteController writerMemcard = null;
                provider.ProvideService(out writerMemcard);
                if (writerMemcard != null)
                {
                    writerMemcard.ClearSlaveUnitItemDataList();
                }
                IPLCDataOperationMemCardReadController readerMemcard = null;
                provider.ProvideService(out readerMemcard);
                if (readerMemcard != null)
                {
                    readerMemcard.ClearSlaveUnitItemDataList();
                }

                // Balances the UpdateDiffWriteChkBoxStatus(1) made when the dialog was opened.
                UpdateDiffWriteChkBoxStatus(-1);

                // クリーンアップ
                IPLCDataOperationWriteController plcCtrl = null;
                // The write controller is fetched a second time, here for DeleteOtherFile.
                provider.ProvideService(out plcCtrl);
                if (plcCtrl != null)
                {
                    plcCtrl.DeleteOtherFile();
                }

                //profileデータの削除処理
                using (EntityProvider ep = new EntityProvider())
                {
                    // Without a "User" root, Close returns false before the New-read state is
                    // cleared; the using block still disposes the provider.
                    IRoot user_root = (IRoot)ep.FindRoot("User");
                    if (user_root == null)
                    {
                        return false;
                    }

                    // Under every online-operation dialog folder, children of six setting-data
                    // types are deleted; other children are left in place.
                    foreach (IElement elem in user_root.FindDescendants(Types.OnlineOperationDlgFolder))
                    {
                        foreach (IElement dataElem in elem.FindChildren(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceCommentSettingData))
                        {
                            // The element is copied to a local because a foreach iteration
                            // variable cannot be passed by ref.
                            IElement delData = dataElem;
                            ep.DeleteElement(ref delData);
                        }
                        foreach (IElement dataElem in elem.FindChildren(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.SimpleMotionUnitSettingData))
                        {
                            IElement delData = dataElem;
                            ep.DeleteElement(ref delData);
                        }
                        foreach (IElement dataElem in elem.FindChildren(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.ProfinetUnitSettingData))
                        {
                            IElement delData = dataElem;
                            ep.DeleteElement(ref delData);
                        }
                        foreach (IElement dataElem in elem.FindChildren(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.ProfibusUnitSettingData))
                        {
                            IElement delData = dataElem;
                            ep.DeleteElement(ref delData);
                        }
                        foreach (IElement dataElem in elem.FindChildren(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.MotionUnitSettingData))
                        {
                            IElement delData = dataElem;
                            ep.DeleteElement(ref delData);
                        }
                        foreach (IElement dataElem in elem.FindChildren(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.OpcUaUnitSettingData))
                        {
                            IElement delData = dataElem;
                            ep.DeleteElement(ref delData);
                        }
                    }

                    IOnlineOperationPLCDataOperation operation = null;
                    IElement[] operationElems = user_root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);
                    // Only the first matching element has its calculated profile data cleared.
                    if (operationElems != null)
                    {
                        operation = operationElems[0] as IOnlineOperationPLCDataOperation;
                    }
                    if (operation != null)
                    {
                        operation.ClearCalcProfileData();
                    }
                }
                //New 状態を解除する
                if (!SetPLCReadNewRead(false))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                // Exceptions are not rethrown; the caller sees only false.
                return false;

            }

            return true;
        }

        /// <summary>
        /// LabelにBitmapを表示
        /// </summary>
        /// <param name="Ctrl">Label</param>
        /// <param name="sizeX">サイズX</param>
        /// <param name="sizeY">サイズY</param>
        /// <param name="ColorStart">グラデーション開始カラー</param>
        /// <param name="ColorEnd">グラデーション終了カラー</param>
        /// <returns></returns>
        internal bool DispBitmap(Label Ctrl, int sizeX, int sizeY, Color ColorStart, Color ColorEnd)
        {
            // グラデーション表示する
            Bitmap background = new Bitmap(sizeX, sizeY);
            // Fills a sizeX by sizeY bitmap with a vertical gradient, from ColorStart at the top
            // to ColorEnd at the bottom, and hands it to the label. The brush and graphics are
            // disposed here, but the bitmap is not, because the label keeps using it. A zero or
            // negative size makes the Bitmap constructor throw ArgumentException, which
            // propagates; otherwise the method returns true.
            Graphics drawObj = Graphics.FromImage(background);
            LinearGradientBrush brushObj = new LinearGradientBrush(drawObj.VisibleClipBounds, ColorStart, ColorEnd, LinearGradientMode.Vertical);
            drawObj.FillRectangle(brushObj, drawObj.VisibleClipBounds);
            brushObj.Dispose();
            drawObj.Dispose();

            Ctrl.Image = background;
            return true;
        }

        /// <summary>
        /// プロジェクトのファイル一覧を返す
        /// </summary>
        /// <returns></returns>
        internal override List<FileTreeItemData> GetProjectFileTree(ref string szTitle)
        {
            // When the operation dialog exists and its current page is a write page, that page's
            // SetExistSlaveUnitParam is stored as the delegate before the base class builds the
            // tree. Any other page type yields null from the cast and leaves the delegate as it
            // was.
            if (m_IsCreateOperationDialog == true)
            {
                // 書込ページの場合
                TabPageOnlineWrite fdPage = this.m_PcReadWriteDlg.GetCurrentRWTabPage as TabPageOnlineWrite;
                if (fdPage != null)
                {
                    // スレーブユニットパラメータ設定のデリゲートを登録
                    this.m_SetExistSlvPrmDelegate = fdPage.SetExistSlaveUnitParam;
                }
            }

            return base.GetProjectFileTree(ref szTitle);
        }


        /// <summary>
        /// ファボ設定ダイヤアログの表示
        /// </summary>
        /// <returns>結果</returns>
        public DialogResult ShowFavoriteSetting()
        {
            // Shows the favorite dialog modally and returns its result unchanged.
            return m_FavoriteDlg.ShowDialog();
        }


        /// <summary>
        /// ファボ設定ダイヤアログ基本設定値を取得
        /// </summary>
        /// <param name="CheckBox">ファボ設定ダイヤアログのcheckbox</param>
        /// <returns>結果</returns>
        public bool GetFavoriteItem(ref CheckBox[] CheckBox)
        {
            // Loads the 15 stored favorite flags from the first OnlineOperationPLCDataOperation
            // element into the checkboxes. When no element is found, the boxes are left untouched
            // and false is returned.
            bool bRes = false;

            //EntityProviderオブジェクト初期化
            IRoot user_root = (IRoot)(new EntityProvider()).FindRoot("User");
            IElement[] elems = user_root.FindDescendants(Types.OnlineOperationPLCDataOperation);
            if (elems != null)
            {
                IOnlineOperationPLCDataOperation operation = elems[0] as IOnlineOperationPLCDataOperation;

                // The flag count is fixed at 15, so CheckBox must hold at least 15 entries.
                bool[] bChecked = new bool[15];
                operation.GetPcReadWriteFavoriteSetData(bChecked);
                for (int i = 0; i < 15; i++)
                {
                    // Each stored value is copied first, then indices 0, 1, 3 and 7 are forced on.
                    // Example: if all stored flags are false, those four boxes end up checked and
                    // the other eleven unchecked.
                    CheckBox[i].Checked = bChecked[i];

                    //常に表示する項目
                    if (7 == i
                        || i == 0
                        || 1 == i
                        || 3 == i)
                    {
                        CheckBox[i].Checked = true;
                    }
                }
                bRes = true;
            }
            else
            {
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// ファボ設定ダイヤアログ基本設定値を取得
        /// </summary>
        /// <param name="CheckBox">ファボ設定ダイヤアログのcheckbox</param>
        public void GetFavoriteItemModel(ref CheckBox[] CheckBox)
        {
            // Reads the favorite state from the view-model data instead of the entity tree.
            m_PcReadWriteData.GetFavoriteItem(ref CheckBox);
        }

        /// <summary>
        /// ファボ設定基本設定値を設定
        /// </summary>
        /// <param name="CheckBox">ファボ設定ダイヤアログのcheckbox</param>
        /// <returns>結果</returns>
        public bool SetFavoriteItem(CheckBox[] CheckBox)
        {
            // Updates the view model and its favorite default status before touching the entity
            // tree. Those two updates stay in place even when no entity element is found and false
            // is returned.
            bool bRes = false;

            //ViewModelに変更した値を格納する
            m_PcReadWriteData.SetFavoriteItem(CheckBox);

            //ファボ更新のフラグセット
            m_PcReadWriteData.SetFavoriteDefaultStatus(CheckBox);

            //EntityProviderオブジェクト初期化
            IRoot user_root = (IRoot)(new EntityProvider()).FindRoot("User");
            IElement[] elems = user_root.FindDescendants(Types.OnlineOperationPLCDataOperation);
            if (elems != null)
            {
                IOnlineOperationPLCDataOperation operation = elems[0] as IOnlineOperationPLCDataOperation;

                bool[] bChecked = new bool[15];
                for (int i = 0; i < 15; i++)
                {
                    // Checkbox states are stored as shown, so boxes that GetFavoriteItem forced on
                    // are saved as checked.
                    bChecked[i] = CheckBox[i].Checked;
                }
                operation.SetPcReadWriteFavoriteSetData(bChecked);
                bRes = true;
            }
            else
            {
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// チェックボックス番号をツリー項目種別に変換
        /// </summary>
        /// <param name="nKind">チェックボックス番号</param>
        /// <returns></returns>
        public TreeItemKind ConvertTreeIndex(int nKind)
        {
            // The favorite dialog's numeric result is cast directly to TreeItemKind.
            return (TreeItemKind)this.m_FavoriteDlg.ConvertTreeIndex(nKind);
        }

        /// <summary>
        /// ファボボタンの表示名称を取得する
        /// </summary>
        /// <param name="bVerify">照合フラグ</param>
        /// <returns>表示名称</returns>
        public string GetFavoriteBtnName(bool bVerify)
        {
            string strFavoName = "";
            // Four-way choice: the view-model default status picks one pair of strings, and
            // bVerify picks the verify or non-verify string within that pair.
            if (m_PcReadWriteData.GetFavoriteDefaultStatus() == true)
            {
                if (bVerify == false)
                {
                    strFavoName = GetString(GXW3StringID.STRID_PLC_DATAOPERATION_REG33);
                }
                else
                {
                    strFavoName = GetString(GXW3StringID.STRID_PLC_DATAOPERATION_REG159);
                }
            }
            else
            {
                if (bVerify == false)
                {
                    strFavoName = GetString(GXW3StringID.STRID_PLC_DATAOPERATION_NOTICE005);
                }
                else
                {
                    strFavoName = GetString(GXW3StringID.STRID_PLC_DATAOPERATION_NOTICE006);
                }
            }

            return strFavoName;
        }

        /// <summary>
        /// ファボボタンの表示名称を更新する
        /// </summary>
        public void UpdateFavoriteBtnName()
        {
            //対象ページのファボ名称を更新する
            string szFavoName = GetFavoriteBtnName(false);
            // The current tab page always gets the non-verify name.
            this.m_PcReadWriteDlg.GetCurrentRWTabPage.UpdateFavoriteBtnName(szFavoName);

            //照合の場合、Seq側のファボ名称も更新する
            if (tabMode.Verify == this.m_PcReadWriteDlg.GetCurrentRWTabPage.TabMode)
            {
                // Only on a Verify page is the Seq side button also given the verify-variant name.
                string szFavoNameSeq = GetFavoriteBtnName(true);
                this.m_PcReadWriteDlg.GetCurrentRWTabPage.UpdateFavoriteBtnNameSeq(szFavoNameSeq);
            }
        }

        /// <summary>
        /// 表示項目取得
        /// </summary>
        /// <param name="CheckBox">チェックボックス</param>
        /// <returns>成否</returns>
        public bool GetDispItem(ref CheckBox[] CheckBox)
        {
            // Works like GetFavoriteItem but reads the display-item flags; indices 0, 1, 3 and 7
            // are again forced on.
            bool bRes = false;

            //EntityProviderオブジェクト初期化
            IRoot user_root = (IRoot)(new EntityProvider()).FindRoot("User");
            IElement[] elems = user_root.FindDescendants(Types.OnlineOperationPLCDataOperation);
            if (elems != null)
            {
                IOnlineOperationPLCDataOperation operation = elems[0] as IOnlineOperationPLCDataOperation;

                bool[] bChecked = new bool[15];
                operation.GetPcReadWriteDispItemData(bChecked);
                
                for (int i = 0; i < 15; i++)
                {
                    // Example: if stored flag 5 is true, box 5 is checked; box 3 is checked
                    // whatever its stored value.
                    CheckBox[i].Checked = bChecked[i];

                    //常に表示する項目
                    if (7 == i
                        || i == 0
                        || 1 == i
                        || 3 == i)
                    {
                        CheckBox[i].Checked = true;
                    }
                }
                bRes = true;
            }
            else
            {
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// 表示項目設定
        /// </summary>
        /// <param name="CheckBox">チェックボックス</param>
        /// <returns>成否</returns>
        public bool SetDispItem(CheckBox[] CheckBox)
        {
            // Writes the 15 checkbox states to the display-item data of the first
            // OnlineOperationPLCDataOperation element. Unlike SetFavoriteItem, it does not update
            // the view model.
            bool bRes = false;

            //EntityProviderオブジェクト初期化
            IRoot user_root = (IRoot)(new EntityProvider()).FindRoot("User");
            IElement[] elems = user_root.FindDescendants(Types.OnlineOperationPLCDataOperation);
            if (elems != null)
            {
                IOnlineOperationPLCDataOperation operation = elems[0] as IOnlineOperationPLCDataOperation;

                bool[] bChecked = new bool[15];
                for (int i = 0; i < 15; i++)
                {
                    bChecked[i] = CheckBox[i].Checked;
                }
                operation.SetPcReadWriteDispItemData(bChecked);
                bRes = true;
            }
            else
            {
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// PLC読み込み
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">PC読み書き項目データ</param>
        /// <param name="Handle">ハンドル</param>
        /// <returns>0以外はエラー</returns>
        public uint PLCRead(PcReadWriteItemDataList stPcReadWriteItemDataList, IntPtr Handle)
        {
            // The trace label includes the item count, for example "PLCRead(3)" for three items.
            using (GXTraceIO gxt = GXTrace<TracePLCDialong>.TraceIO(() => { return String.Format("PLCRead({0})", stPcReadWriteItemDataList.ItemDataList.Count); }, null))
            {
                // Starts at 1 so any early return reports failure; 0 means success.
                uint uiRet = 1u;
                // The lambda reads uiRet each time it runs, so it sees the latest value assigned
                // below.
                GXTraceIO.SetResult(gxt, () => { return uiRet; });

                try
                {
                    // 設定情報の格納
                    IRoot user_root = new EntityProvider().FindRoot("User");
                    // A range read does not store the item list as PLC read information; only a
                    // normal read does.
                    if (m_PcReadWriteDlg.RangeReadFlag == false)
                    {
                        IElement[] elems = user_root.FindDescendants(Types.OnlineOperationPLCDataOperation);
                        if (elems == null)
                        {
                            // Without an operation element, the method returns 1 before any
                            // controller is fetched.
                            return uiRet;
                        }

                        IOnlineOperationPLCDataOperation operation = elems[0] as IOnlineOperationPLCDataOperation;
                        operation.SetPlcReadInformation(stPcReadWriteItemDataList);
                    }

                    //読込コントローラの取得
                    ServiceProvider provider = new ServiceProvider();
                    IPLCDataOperationReadController plcCtrl = null;
                    provider.ProvideService(out plcCtrl);
                    if (plcCtrl == null)
                    {
                        // Without a read controller, the method returns 1 before any window handle
                        // is set.
                        return 1u;
                    }

                    //範囲読込でメインフレームのハンドルがある場合はそれを親とする
                    if ((IntPtr)0 != m_PcReadWriteDlg.MainframeHandle && m_PcReadWriteDlg.RangeReadFlag == true)
                    {
                        // For a range read that has a mainframe handle, that handle becomes the
                        // controller's parent window.
                        plcCtrl.SetHWND(m_PcReadWriteDlg.MainframeHandle);
                    }
                    else
                    {
                        // In all other cases, including a range read with a zero mainframe handle,
                        // the caller's Handle is used.
                        plcCtrl.SetHWND(Handle);
                    }
                    // The dialog's NewReadFlag decides between a New read and a normal read.
                    uiRet = this.PLCReadMain(m_PcReadWriteDlg.NewReadFlag);
                }
                catch (Exception e)
                {
                    // The exception is shown to the user rather than rethrown, and the method
                    // returns 1.
                    PLCDataOperationMessage.Instance.ShowMessage(e);
                    uiRet = 1u;
                }
                return uiRet;
            }
        }


        /// <summary>
        /// PLC読込本処理
        /// </summary>
        /// <param name="bNewReadFlag">True:New読込 False:順読込</param>
        /// <returns>0以外はエラー</returns>
        private uint PLCReadMain(bool bNewReadFlag)
        {
            // Runs the read itself: it sets the New and range flags on the read controller,
            // suspends project data changes, marks reading, switches the connected CPU, reads, and
            // restores the CPU. The reading flag and the suspension are undone in finally, and the
            // controller flags are cleared on every path that reaches the read.
            using (GXTraceIO gxt = GXTrace<TracePLCDialong>.TraceIO(() => { return "PLCReadMain()"; }, null))
            {
                uint uiRet = 1u;
                GXTraceIO.SetResult(gxt, () => { return uiRet; });

                ServiceProvider provider = new ServiceProvider();
                IPLCDataOperationReadController plcCtrl = null;
                provider.ProvideService(out plcCtrl);
                // With no read controller, the method returns 1 and no flag, suspension or reading
                // state is touched.
                if (plcCtrl != null)
                {
                    // The same provider name must be passed to both SuspendRequest and
                    // ResumeRequest so that the suspension is lifted.
                    string szProviderName = "Mileria.GXW3.Controller.SymbolPos.Native.ISymbolFramework";

                    BackgroundScheduler schedule = new BackgroundScheduler();

                    // Flags are only set to true here; they are cleared after the try block, or in
                    // the early-return branch.
                    if (bNewReadFlag == true)
                    {
                        plcCtrl.SetNewReadFlg(true);
                    }

                    if (m_PcReadWriteDlg.RangeReadFlag == true)
                    {
                        plcCtrl.SetRangeReadFlg(true);
                    }
                    // The reading flag starts with a result of 0, and the finally block replaces
                    // it with the final uiRet.
                    try
                    {
                        //プロジェクトデータの変更を抑止
                        schedule.SuspendRequest(szProviderName);


                        //PC読み込みスタート
                        SetPLCReadingFlg(true, true, 0u);

                        //二重化制御の生成
                        IRedundantController redundantCtrl = null;
                        // The value returned here is replaced by the ReplaceConnectCpu result on
                        // the next step before anything tests it.
                        uiRet = CreateRedundantCtrl(ref redundantCtrl);

                        //スタンバイなら系切替
                        uiRet = redundantCtrl.ReplaceConnectCpu(true);
                        // An early return here still runs the finally block, so the reading flag
                        // is cleared with this code and the suspend is resumed. The lines after
                        // the try block do not run, so the new-read and range-read flags set on
                        // the controller are cleared here before returning.
                        if (uiRet != 0u)
                        {
                            plcCtrl.SetNewReadFlg(false);
                            plcCtrl.SetRangeReadFlg(false);
                            return uiRet;
                        }

                        //PC読込本処理
                        uiRet = plcCtrl.PLCRead();

                        //元の系へ復帰
                        redundantCtrl.RestoreConnectCpu();
                    }
                    catch (Exception e)
                    {
                        // Shows the exception and turns it into a failure code of 1; execution
                        // then continues through finally to the clean-up after the try block.
                        PLCDataOperationMessage.Instance.ShowMessage(e);
                        uiRet = 1u;
                    }
                    finally
                    {
                        // 処理結果を設定
                        SetPLCReadingFlg(false, true, uiRet);

                        //プロジェクトデータ変更抑止の解除
                        schedule.ResumeRequest(szProviderName);

                        // シンボル/ローカル変数/ラベルの初期化データ破棄
                        if (m_LabelInitialDataList != null)
                        {
                            // The label initial data is cleared and dropped after every read
                            // attempt, whether it succeeded or failed.
                            m_LabelInitialDataList.Clear();
                            m_LabelInitialDataList = null;
                        }
                    }
                    // Reached after a normal read and after a caught exception, but not after the
                    // early return.
                    m_PcReadWriteDlg.Activate();

                    plcCtrl.SetNewReadFlg(false);
                    plcCtrl.SetRangeReadFlg(false);
                    // Clears the New-read state, as Close also does, so the next read is a normal
                    // read unless the flag is set again.
                    SetPLCReadNewRead(false);
                }

                // Returns 0 on success; any other value is the failure code from the controller or
                // 1.
                return uiRet;
            }
        }
    }
}
