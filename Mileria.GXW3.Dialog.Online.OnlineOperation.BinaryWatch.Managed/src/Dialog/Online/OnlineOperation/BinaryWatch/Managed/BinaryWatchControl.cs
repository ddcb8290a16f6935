/*
 * Drives the online binary watch dialog. On its first call, DoModeless runs Initialize, which
 * creates the dialog and a BinaryWatchModel. Initialize then looks up the binary-watch element
 * under the entity "User" root and gets an IBinaryWatchController from the service provider, and
 * finally passes this control to the dialog's Initialize. The dialog is shown owned by, and
 * positioned against, the main window whose handle comes from the system monitor controller, or
 * centred on screen when no handle is available; monitoring starts after it is shown. Afterwards
 * this class stands between the dialog and its data: label information is read from and deleted in
 * the entity element and converted into LabelInfo with bit and word counts, while monitor values,
 * monitor types, allocation devices and comments go to the model. Terminate releases the model and
 * element, and Dispose releases the dialog.
 */
using System;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.BinaryWatch;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// Online用2進ウォッチ制御クラス
    /// </summary>
    public class BinaryWatchControl : IBinaryWatch, IDialog, IDisposable
    {
        #region メンバ変数
        /// <summary>
        /// Owns the monitor list and comment map; created in Initialize and released by Terminate.
        /// Every method that forwards to it checks it for null first, except
        /// ConvertEntityLabelInfoList, which needs it already set.
        /// </summary>
        private BinaryWatchModel m_BinaryWatchModel = null;
        /// <summary>
        /// Null until Initialize runs; DoModeless uses a non-null value to choose between
        /// activating the existing window and building a new one, and Dispose(true) sets it back to
        /// null.
        /// </summary>
        private BinaryWatchDialog m_BinaryWatchDialog = null;
        /// <summary>
        /// Cached after the first lookup in GetBinaryWatchElement; while it stays null, the label
        /// read and delete methods return false without touching the entity.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IBinaryWatch m_BinaryWatchElement = null;
        /// <summary>
        /// Cached after the first successful service lookup, so GetBinaryWatchController only
        /// queries the service provider while this is null.
        /// </summary>
        private IBinaryWatchController m_BinaryWatchController = null;
        #endregion

        #region Dispose
        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">Disposeを呼びされた場合はtrue</param>
        protected void Dispose(bool disposing)
        {
            // The flag makes every Dispose call after the first do nothing.
            if (!m_bDisposed)
            {
                // Only the explicit Dispose path touches the dialog; the finalizer passes false
                // because other managed objects may already have been finalized by then.
                if (disposing)
                {
                    if (m_BinaryWatchDialog != null)
                    {
                        m_BinaryWatchDialog.Dispose();
                    }

                    m_BinaryWatchDialog = null;
                }

                m_bDisposed = true;
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Once cleanup has run, finalization is skipped, so the finalizer's Dispose(false)
            // never runs for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        internal void Terminate()
        {
            // Only the model and the entity element are released here; the dialog and the
            // controller reference remain set and are left to Dispose.
            if (m_BinaryWatchModel != null)
            {
                m_BinaryWatchModel.Terminate();
                m_BinaryWatchModel = null;
            }
            m_BinaryWatchElement = null;
        }
        #endregion Dispose

        #region コンストラクタ
        /// <summary>
        /// Online用2進ウォッチコントローラクラスコンストラクタ
        /// </summary>
        public BinaryWatchControl()
        {
        }

        /// <summary>
        /// Online用2進ウォッチコントローラクラスデストラクタ
        /// </summary>
        ~BinaryWatchControl()
        {
            Dispose(false);
        }
        #endregion コンストラクタ

        #region IDialog メンバ
        /// <summary>
        /// Online用2進ウォッチを無効
        /// </summary>
        /// <returns>状態値</returns>
        public virtual DialogResult DoModal()
        {
            // Modal display is not offered here; the dialog opens only through the parameterless
            // DoModeless.
            return DialogResult.None;
        }

        /// <summary>
        /// Online用2進ウォッチを呼び出す
        /// </summary>
        /// <param name="Parent">親のウィンドウハンドル</param>
        /// <returns>true:成功　false:失敗</returns>
        public virtual bool DoModeless(IntPtr Parent)
        {
            // Parent is ignored and false is returned; the parameterless overload is the one that
            // builds and shows the dialog.
            return false;
        }

        /// <summary>
        /// Online用2進ウォッチを呼び出す。
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public virtual bool DoModeless()
        {
            bool bResult = true;
            try
            {
                // A second request while the dialog exists only brings it to the front and returns
                // true, without re-running Initialize or restarting monitoring.
                if (m_BinaryWatchDialog != null)
                {
                    m_BinaryWatchDialog.Activate();
                }
                else
                {
                    if (!Initialize())
                    {
                        // Initialize creates the dialog before its later steps can fail, so
                        // disposing here releases it and resets the field, letting the next call
                        // start over.
                        Dispose(true);
                        return false;
                    }

                    IntPtr hWnd = IntPtr.Zero;
                    hWnd = GetWindowHandle();
                    // A zero handle means the system monitor controller could not be obtained or
                    // gave no window, so the dialog falls back to screen centring with no owner.
                    if (IntPtr.Zero != hWnd)
                    {
                        DialogDisplayControl dialogPos = new DialogDisplayControl();

                        WindowsApiAdapter.MainframeWrapper hWndMain = new WindowsApiAdapter.MainframeWrapper(hWnd);
                        WindowsApiAdapter.RECT mainRect = new WindowsApiAdapter.RECT();
                        WindowsApiAdapter.GetWindowRect(hWnd, ref mainRect);

                        // GetWindowRect gives edges while Rectangle wants a size. For example,
                        // left 100, top 50, right 900 and bottom 650 give a rectangle at (100, 50)
                        // sized 800 by 600, which the dialog is then positioned against.
                        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(mainRect.left, mainRect.top, mainRect.right - mainRect.left, mainRect.bottom - mainRect.top);
                        dialogPos.SetDialogPosition(m_BinaryWatchDialog, rect);

                        // Showing with the main window as owner ties the modeless dialog to it;
                        // monitoring starts only once the window is visible.
                        m_BinaryWatchDialog.Show(hWndMain);
                        m_BinaryWatchDialog.StartMonitor();
                    }
                    else
                    {
                        m_BinaryWatchDialog.StartPosition = FormStartPosition.CenterScreen;
                        m_BinaryWatchDialog.Show();
                        m_BinaryWatchDialog.Activate();
                        m_BinaryWatchDialog.StartMonitor();
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception while building or showing disposes the dialog and reports false
                // instead of propagating.
                Dispose(true);
                bResult = false;
            }
            return bResult;
        }
        #endregion IDialog メンバ

        #region IOnlineBinaryWatch メンバ
        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public virtual bool Initialize()
        {
            // Each step runs only if the previous one succeeded, but the dialog and model are
            // always created first, so on a false result they exist and DoModeless disposes the
            // dialog. Example: if the service provider returns no IBinaryWatchController, the
            // dialog's own Initialize is never called.
            bool bResult = true;

            // 2進ウォッチダイアログ作成
            m_BinaryWatchDialog = new BinaryWatchDialog();

            // 2進ウォッチモデル作成
            m_BinaryWatchModel = new BinaryWatchModel();

            // Entityから2進ウォッチを操作するインターフェスを取得、また異常終了したら、そのままリターン
            bResult = GetBinaryWatchElement();
            if (bResult)
            {
                // Controllerから2進ウォッチを操作するインターフェスを取得、また異常終了したら、そのままリターン
                bResult = GetBinaryWatchController();
                if (bResult)
                {
                    // Entityから2進ウォッチ情報を取得する
                    bResult = m_BinaryWatchDialog.Initialize(this);
                }
            }

            return bResult;
        }

        /// <summary>
        /// Binaryウォッチ起動情報を取得する
        /// </summary>
        /// <returns>情報の取得に成功したか</returns>
        public virtual bool GetBinaryWatchElement()
        {
            bool bResult = true;
            // The entity is searched only while the cache is empty. A missing "User" root gives
            // false; when the root exists the result is true, and the field receives whatever the
            // first descendant of the binary watch type casts to, which may be null.
            if (null == m_BinaryWatchElement)
            {
                // The provider is disposed when the block ends; only the element reference is kept
                // in the field.
                using (EntityProvider cEntityProvider = new EntityProvider())
                {
                    Mileria.GXW3.Entity.Managed.Framework.IRoot cUserRoot = cEntityProvider.FindRoot("User");
                    if (null == cUserRoot)
                    {
                        bResult = false;
                    }
                    else
                    {
                        Mileria.GXW3.Entity.Managed.Framework.IElement binaryWatchElemnt = cUserRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.BinaryWatch);
                        m_BinaryWatchElement = binaryWatchElemnt as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IBinaryWatch;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Online用2進ウォッチﾀﾞｲｱﾛｸﾞ操作IFコントローラーインターフェースクラス取得
        /// </summary>
        /// <returns>情報の取得に成功したか</returns>
        public virtual bool GetBinaryWatchController()
        {
            bool bResult = true;
            if (null == m_BinaryWatchController)
            {
                IBinaryWatchController cController = null;
                ServiceProvider cServiceProvider = new ServiceProvider();
                // ProvideService fills the out parameter; a null result gives false and leaves the
                // cache null, so a later call asks again.
                cServiceProvider.ProvideService(out cController);
                if (null == cController)
                {
                    bResult = false;
                }
                else
                {
                    m_BinaryWatchController = cController;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Binaryウォッチ起動中画面制御の為SystemMonitorController取得
        /// </summary>
        /// <param name="systemMonitorController">ﾒﾓﾘﾓﾆﾀｺﾝﾄﾛｰﾗｰｲﾝﾀｰﾌｪｰｽ</param>
        /// <returns>取得に成功したか</returns>
        public virtual bool GetSystemMonitorController(out ISystemMonitorController systemMonitorController)
        {
            bool bResult = true;

            // The out value is cleared first so callers see null on failure. Nothing is cached, so
            // each call to GetWindowHandle or GetEnableMainframe queries the service provider
            // again.
            systemMonitorController = null;

            ISystemMonitorController cController = null;
            ServiceProvider cServiceProvider = new ServiceProvider();
            cServiceProvider.ProvideService(out cController);

            if (null == cController)
            {
                bResult = false;
            }
            else
            {
                systemMonitorController = cController;
            }

            return bResult;
        }

        /// <summary>
        /// MainﾌｫｰﾑのWindowﾊﾝﾄﾞﾙを取得
        /// </summary>
        /// <returns>MainﾌｫｰﾑのWindowﾊﾝﾄﾞﾙ</returns>
        public IntPtr GetWindowHandle()
        {
            IntPtr hWnd;
            ISystemMonitorController cController;

            // Zero stands for a missing controller, and DoModeless reads it as having no owner
            // window.
            if (false == GetSystemMonitorController(out cController))
            {
                hWnd = IntPtr.Zero;
            }
            else
            {
                hWnd = cController.GetWindowHandle();
            }

            return hWnd;
        }
        /// <summary>
        /// Online用2進ウォッチﾀﾞｲｱﾛｸﾞメインフォームEnable状態取得
        /// </summary>
        /// <returns>Enable状態</returns>
        public bool GetEnableMainframe()
        {
            // Defaults to true when the system monitor controller is unavailable; otherwise the
            // controller's answer is returned.
            bool bIsEnableMainframe = true;

            //メモリモニタControllerを操作するインターフェスを取得
            ISystemMonitorController cController;
            if (GetSystemMonitorController(out cController))
            {
                bIsEnableMainframe = cController.GetEnableMainframe();
            }

            return bIsEnableMainframe;
        }

        /// <summary>
        /// 終了確認
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public virtual bool Close()
        {
            //メモリモニタ画面を閉じる
            m_BinaryWatchDialog.Close();
            // The result is always true; the outcome of closing the dialog is not checked.
            return true;
        }

        /// <summary>
        /// 2進ウォッチ画面更新処理
        /// </summary>
        public virtual void UpdateBinaryWatch()
        {
            // The dialog is activated before refreshing, so each update also brings it to the
            // front.
            m_BinaryWatchDialog.Activate();
            m_BinaryWatchDialog.UpdateBinaryWatch();
        }

        internal void SetFont(System.Windows.Forms.Form cFormControl)
        {
            // Font selection is delegated to the shared BinaryWatchMsg instance.
            BinaryWatchMsg.Instance.SetFont(cFormControl);      // システムフォントをセットする
        }

        /// <summary>
        /// Online用2進ウォッチﾀﾞｲｱﾛｸﾞ
        /// Entityからﾗﾍﾞﾙ情報を取得
        /// </summary>
        /// <param name="labelInfoList">ラベル情報リスト</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetEntityLabelInfoList(ref System.Collections.Generic.List<LabelInfo> labelInfoList)
        {
            // The list is cleared before anything else, so a false result caused by a missing
            // element leaves it empty; the caller must pass a non-null list.
            bool bResult = true;

            // 初期化
            labelInfoList.Clear();

            // m_BinaryWatchElementの取得
            if (null == m_BinaryWatchElement)
            {
                bResult = false;
            }
            else
            {
                BinaryWatchInfoList cBinaryInfoList = new BinaryWatchInfoList();
                // The inner list is allocated before the container is handed to
                // GetAllBinaryWatchData.
                cBinaryInfoList.stBinaryWatchInfoList = new System.Collections.Generic.List<BinaryWatchInfo>();

                m_BinaryWatchElement.GetAllBinaryWatchData(ref cBinaryInfoList);

                // Each entity entry becomes one LabelInfo in the same order, so the output holds
                // one item per entry.
                foreach (BinaryWatchInfo binInfo in cBinaryInfoList.stBinaryWatchInfoList)
                {
                    LabelInfo labelInfo = new LabelInfo();
                    // Label型にコンバートする
                    ConvertEntityLabelInfoList(binInfo, ref labelInfo);

                    // labelInfoList に追加する
                    labelInfoList.Add(labelInfo);
                }
            }

            return bResult;
        }

        /// <summary>
        /// BinaryWatchInfo(Entity型)からラベル情報への変換を行う
        /// </summary>
        /// <param name="binasyWatchInfo">2進ウォッチ情報</param>
        /// <param name="labelInfo">ラベル情報</param>
        public void ConvertEntityLabelInfoList(BinaryWatchInfo binasyWatchInfo, ref LabelInfo labelInfo)
        {
            // Fields are copied one to one; the bit count below is then derived from the monitor
            // data type.
            labelInfo.LabelName = binasyWatchInfo.strDataName;
            labelInfo.SetLabelName = binasyWatchInfo.strSetLabelName;
            labelInfo.AllocationDevice = binasyWatchInfo.strAllocationDevice;
            labelInfo.DataType = binasyWatchInfo.strDataType;
            labelInfo.DeviceType = binasyWatchInfo.iDeviceType;
            labelInfo.DNaviType = binasyWatchInfo.iDNaviType;
            labelInfo.DeviceIncCnt = binasyWatchInfo.lDeviceIncCnt;
            labelInfo.IsSafetyDevice = binasyWatchInfo.bIsSafety;
            labelInfo.LabelID = binasyWatchInfo.ullLabelElementId;
            labelInfo.RowID = binasyWatchInfo.lLabelRowId;


            int nBitCount = 0;      //ビット数

            // Bit gives 16, DoubleWord 32 and RealValue 64. String counts 16 bits per lStrSize
            // unit when iDeviceType is 10, otherwise 8. BitArray gives 16 times lDeviceIncCnt, and
            // any other type gives 0.
            switch (binasyWatchInfo.iDNaviType)
            {
                case (int)MonitorDataType.Bit:
                    nBitCount = 16;
                    break;
                case (int)MonitorDataType.DoubleWord:
                    nBitCount = 32;
                    break;
                case (int)MonitorDataType.RealValue:
                    nBitCount = 64;
                    break;
                case (int)MonitorDataType.String:
                    if (10 == binasyWatchInfo.iDeviceType)
                    {
                        nBitCount = 16 * binasyWatchInfo.lStrSize;
                    }
                    else
                    {
                        nBitCount = 8 * binasyWatchInfo.lStrSize;
                    }
                    break;
                case (int)MonitorDataType.BitArray:
                    nBitCount = 16 * binasyWatchInfo.lDeviceIncCnt;
                    break;
                default:
                    nBitCount = 0;
                    break;
            }
            labelInfo.BitCount = nBitCount;
            // Word count rounds up to whole 16-bit words. A string of 5 units at 8 bits each is 40
            // bits: 40 / 16 = 2 remainder 8, so 3 words. 64 bits give exactly 4 words, and 0 bits
            // give 0.
            labelInfo.WordCount = nBitCount / 16;
            if (0 != (nBitCount % 16))
            {
                labelInfo.WordCount += 1;
            }
            // Only labels that fit in one word (1 to 16 bits) get IsBitIndex set; for 0-bit and
            // wider labels it is not assigned.
            if ((0 < nBitCount) && (16 >= nBitCount))
            {
                labelInfo.IsBitIndex = true;
            }

            CommentInfo commentInfo = new CommentInfo();
            // Comments come from the model's map keyed by the data name; without an entry, Comment
            // is not assigned. This reads m_BinaryWatchModel without a null check, so it must run
            // after Initialize and before Terminate.
            if (m_BinaryWatchModel.GetCommentInfo(binasyWatchInfo.strDataName, ref commentInfo))
            {
                labelInfo.Comment = commentInfo;
            }
        }

        /// <summary>
        /// 2進ウォッチ用
        /// Entityﾗﾍﾞﾙ情報ﾘｽﾄを削除
        /// </summary>
        /// <param name="delLabelNameList">削除対象ﾗﾍﾞﾙ名称</param>
        /// <returns>true:正常終了 false:異常終了</returns>
        public bool DeleteEntityLabelInfoList(System.Collections.Generic.List<string> delLabelNameList)
        {
            // Returns false with nothing deleted when no element is cached. Otherwise each name
            // goes to the entity in list order and true is returned. Comments held in the model
            // are not removed here; DeleteCommentInfo does that separately.
            bool bResult = true;

            // m_BinaryWatchElementの取得
            if (null == m_BinaryWatchElement)
            {
                bResult = false;
            }
            else
            {
                foreach (string delLabelName in delLabelNameList)
                {
                    m_BinaryWatchElement.DeleteBinaryWatchData(delLabelName);
                }
            }

            return bResult;
        }


        /// <summary>
        /// 監視中の情報リストを設定する
        /// </summary>
        /// <param name="listMonitorInfo">監視情報リスト</param>
        public void SetMonitorInfoList(System.Collections.Generic.List<MonitorInfo> listMonitorInfo)
        {
            // Before Initialize or after Terminate the model is null and the list is not stored.
            if (null != m_BinaryWatchModel)
            {
                m_BinaryWatchModel.SetMonitorInfoList(listMonitorInfo);
            }
        }

        /// <summary>
        /// 監視中の情報リストを取得する
        /// </summary>
        /// <param name="listMonitorInfo">監視情報リスト</param>
        public void GetMonitorInfoList(ref System.Collections.Generic.List<MonitorInfo> listMonitorInfo)
        {
            // With no model, the caller's reference is left unchanged.
            if (null != m_BinaryWatchModel)
            {
                m_BinaryWatchModel.GetMonitorInfoList(ref listMonitorInfo);
            }
        }

        /// <summary>
        /// 指定されたラベル名・ワード番号に対応する監視値を取得する。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <param name="wordNumber">ワード番号</param>
        /// <param name="monitorValue">監視値</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetMonitorValue(string labelName, uint wordNumber, ref ulong monitorValue)
        {
            bool bResult = true;

            // With no model the result is false and monitorValue is left as passed; otherwise the
            // model resets it to 0 before searching.
            if (null == m_BinaryWatchModel)
            {
                bResult = false;
            }
            else
            {
                bResult = m_BinaryWatchModel.GetMonitorValue(labelName, wordNumber, ref monitorValue);
            }

            return bResult;
        }

        /// <summary>
        /// 指定されたラベル名・ワード番号に対応する確保元デバイスを取得する。
        /// IO具現化表示用追加。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <param name="wordNumber">ワード番号</param>
        /// <param name="allocationDevice">確保元デバイス</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetMonitorAllocationDevice(string labelName, uint wordNumber, ref string allocationDevice)
        {
            bool bResult = true;

            // Same pattern: with no model, allocationDevice is untouched and the result is false.
            if (null == m_BinaryWatchModel)
            {
                bResult = false;
            }
            else
            {
                bResult = m_BinaryWatchModel.GetMonitorAllocationDevice(labelName, wordNumber, ref allocationDevice);
            }

            return bResult;
        }


        /// <summary>
        /// 指定されたラベル名に対応する監視データタイプを取得する。
        /// </summary>
        /// <param name="labelName">ラベル名</param>
        /// <param name="monitorType">監視データタイプ</param>
        /// <returns>true:成功　false:失敗</returns>
        public bool GetMonitorType(string labelName, ref int monitorType)
        {
            bool bResult = true;
            // The model matches by label name only, so no word number is needed here.
            if (null == m_BinaryWatchModel)
            {
                bResult = false;
            }
            else
            {
                bResult = m_BinaryWatchModel.GetMonitorType(labelName, ref monitorType);
            }

            return bResult;
        }

        /// <summary>
        /// 2進ウォッチ用監視データコメント情報セット
        /// </summary>
        /// <param name="dataName">データ名</param>
        /// <param name="commentInfo">監視データコメント情報</param>
        public void SetCommentInfo(string dataName, CommentInfo commentInfo)
        {
            // The comment is not stored while the model is null.
            if (null != m_BinaryWatchModel)
            {
                m_BinaryWatchModel.SetCommentInfo(dataName, commentInfo);
            }
        }

        /// <summary>
        /// 2進ウォッチ用監視データコメント情報削除
        /// </summary>
        /// <param name="dataNameList">データ名リスト</param>
        public void DeleteCommentInfo(System.Collections.Generic.List<string> dataNameList)
        {
            // Names are removed one at a time; a null list or a missing model makes this do
            // nothing.
            if ((null != m_BinaryWatchModel) && (null != dataNameList))
            {
                for (int nCount = 0; nCount < dataNameList.Count; nCount++)
                {
                    m_BinaryWatchModel.DeleteCommentInfo(dataNameList[nCount]);
                }
            }
        }

        /// <summary>
        /// 2進ウォッチﾀﾞｲｱﾛｸﾞ情報をｸﾘｱする
        /// </summary>
        public void ClearBinaryWatchDialogInfo()
        {
            // Clearing is left to the controller and is skipped when the controller was never
            // obtained.
            if (null != m_BinaryWatchController)
            {
                m_BinaryWatchController.ClearBinaryWatchDialogInfo();
            }
        }
        #endregion IOnlineBinaryWatch メンバ
    }
}
