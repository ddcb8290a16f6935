using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// 各種デバイス入力エディタのフィルタコントロールを表します。
    /// </summary>
    public abstract class MemoryFilterControl : UserControl
    {
        #region Fields
        /// <summary>
        /// 検索対象トグルを表示するかを記憶する。
        /// </summary>
        protected bool m_isShowConditions;
        #endregion

        #region Properties
        /// <summary>
        /// ペインNo
        /// </summary>
        public int PaneNo { get; set; }

        /// <summary>
        /// 対応するグリッドコントロール
        /// </summary>
        public OfflineGridControl grid { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected MemoryFilterControl()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// 編集画面の初期化
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public abstract bool InitializeEditor(MemoryController controller);

        /// <summary>
        /// 消去操作の有無を取得する。
        /// </summary>
        /// <returns></returns>
        public abstract bool CanEditClear();

        /// <summary>
        /// 消去操作実行
        /// </summary>
        public abstract bool EditClear();

        /// <summary>
        /// コピー操作実行
        /// </summary>
        public abstract bool EditCopy();

        /// <summary>
        /// すべて選択操作実行
        /// </summary>
        public abstract bool EditSelectAll();

        /// <summary>
        /// 切り取り操作の有無を取得する。
        /// </summary>
        public abstract bool CanEditCut();

        /// <summary>
        /// 切り取り操作実行
        /// </summary>
        public abstract bool EditCut();

        /// <summary>
        /// コピー操作の有無を取得する。
        /// </summary>
        public abstract bool CanEditCopy();

        /// <summary>
        /// 貼り付け操作の有無を取得する。
        /// </summary>
        public abstract bool CanEditPaste();

        /// <summary>
        /// 貼り付け操作実行
        /// </summary>
        public abstract bool EditPaste();

        /// <summary>
        /// コントロール間のコピー
        /// </summary>
        /// <param name="control"></param>
        public abstract void Copy(MemoryFilterControl control);

        /// <summary>
        /// 元に戻す操作の有無を取得します。
        /// </summary>
        /// <returns></returns>
        public virtual bool CanEditUndo()
        {
            // Undo is unsupported by default; a filter that keeps an undo history overrides this
            // together with EditUndo.
            return false;
        }
        /// <summary>
        /// 元に戻す操作を実行します。
        /// </summary>
        /// <returns></returns>
        public virtual bool EditUndo()
        {
            // Returns false without doing anything, so a caller that ignores CanEditUndo still
            // changes nothing.
            return false;
        }

        /// <summary>
        /// 再実行
        /// </summary>
        /// <returns></returns>
        public virtual bool CanEditRedo()
        {
            // Redo is unsupported by default and pairs with EditRedo; override both or neither.
            return false;
        }
        /// <summary>
        /// Returns false without doing anything unless a derived filter overrides it.
        /// </summary>
        public virtual bool EditRedo()
        {
            return false;
        }

        /// <summary>
        /// メモリダンプビューのフィルタのデバイス名に変更を加えます。
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="isMemoryDumpFileChange"></param>
        /// <param name="initFlag"></param>
        /// <returns></returns>
        public virtual bool ApplyDeviceName(ref string deviceName, bool isMemoryDumpFileChange, bool initFlag)
        {
            // The default leaves deviceName unchanged and returns false, so callers should treat
            // false as no change made; only a derived filter rewrites the name.
            return false;
        }
		
        /// <summary>
        /// デバイス名にジャンプする際にデバイス名に変更を加えます。
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="jumpflag"></param>
        /// <returns></returns>
        public virtual bool ApplyDeviceName(ref string deviceName, bool jumpflag = false)
        {
            // Same default as the overload above. Because jumpflag is optional, a call with one
            // argument binds here, not to the three-argument form.
            return false;
        }

        /// <summary>
        /// 選択しているデバイスの初期値表示形式を返します。
        /// </summary>
        /// <param name="paneNo"></param>
        /// <returns></returns>
        public virtual string GetSelectedDeviceInitialValueCombo(int paneNo)
        {
            // An empty string means no display format is chosen for the pane; callers must handle
            // it rather than expect a format name.
            return string.Empty;
        }
        #endregion
    }
}
