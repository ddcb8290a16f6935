/*
 * Bundles several small helpers: a disposable holder that publishes one instance per type argument
 * through a static property, argument and field checks that throw on null, empty or zero-length
 * input, a WinForms combo box, and integer maths helpers. The combo box captures the selected
 * index and value as a baseline when focus enters. It compares the committed selection against
 * that baseline either when a selection is committed or when the list closes, and raises a
 * cancellable SelectionChanging event. A cancel restores the baseline; otherwise the new selection
 * becomes the baseline. Along the way it restricts arrow, modifier and mouse behaviour, so the
 * selection changes only through the open list.
 */
using System;
using System.Windows.Forms;
using Recording.Utility.Math;

namespace Recording.Utility.Holder {
    /// <summary>
    /// 静的インスタンスホルダ
    /// </summary>
    /// <typeparam name="T">型</typeparam>
    internal class StaticInstanceHolder<T> : IDisposable
        where T : class {
        /// <summary>
        /// インスタンス
        /// </summary>
        public static T Instance { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="instance">インスタンス</param>
        public StaticInstanceHolder(T instance) {
            // Instance is static per closed generic type, so every holder of the same T shares one
            // slot, and a later construction replaces an earlier one's instance.
            StaticInstanceHolder<T>.Instance = instance;
        }

        #region IDisposable メンバー

        /// <summary>
        /// 重複する呼出しを検出するには
        /// </summary>
        private bool disposedValue = false;

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">終了中かのフラグ</param>
        protected virtual void Dispose(Boolean disposing) {
            // Disposing any holder of T clears the shared slot, even if a newer holder of the same
            // T stored a different instance since.
            if (!this.disposedValue) {
                if (disposing) {
                    // T is constrained to class, so default(T) is null and Instance reads null
                    // afterwards.
                    StaticInstanceHolder<T>.Instance = default(T);
                }
            }

            // Set whether or not disposing was true, so any later call does nothing.
            this.disposedValue = true;
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        void IDisposable.Dispose() {
            // Dispose is an explicit interface implementation, so callers reach it only through an
            // IDisposable reference, for example a using block.
            this.Dispose(true);
        }

        #endregion
    }
}

namespace Recording.Utility.Checker {
    /// <summary>
    /// 引数妥当性チェックユーティリティ
    /// </summary>
    internal static class ArgumentChecker {
        /// <summary>
        /// nullチェック
        /// </summary>
        /// <param name="target">チェック対象の値</param>
        public static void IsNull(object target) {
            if(target == null) {
                // GetCurrentMethod returns the executing method, so the reported parameter name is
                // "IsNull", not the caller's argument name.
                throw new ArgumentNullException(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// null or emptyチェック
        /// </summary>
        /// <param name="target">チェック対象の値</param>
        public static void IsNullOrEmpty(string target) {
            // Both null and "" throw ArgumentNullException; a string of only spaces passes.
            if (string.IsNullOrEmpty(target) == true) {
                throw new ArgumentNullException(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// 長さチェック
        /// </summary>
        /// <param name="target">チェック対象配列</param>
        public static void IsNoLength(byte[] target) {
            // The message is the array type in parentheses, e.g. "(System.Byte[])"; a null array
            // fails on Length before this check is reached.
            if (target.Length == 0) {
                throw new ArgumentOutOfRangeException(string.Format("({0})", target.GetType()));
            }
        }
    }

    /// <summary>
    /// フィールド妥当性チェックユーティリティ
    /// </summary>
    internal class FieldChecker {
        /// <summary>
        /// nullチェック
        /// </summary>
        /// <param name="target">チェック対象の値</param>
        public static void IsNull(object target) {
            if (target == null) {
                // Raised as NullReferenceException with the message "IsNull", for callers
                // validating their own state rather than arguments.
                throw new NullReferenceException(System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }
    }
}

namespace Recording.UserInterfaceLayer.Common {
    /// <summary>
    /// コンボボックスコントロールカスタマイズ
    /// </summary>
    public class CustomComboBox : ComboBox {
        /// <summary>
        /// 選択インデックスが変更するイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void SelectionChangingEventHandler(object sender, CustomComboBoxSelectionChangingEventArgs e);

        /// <summary>
        /// 選択インデックスが変更するイベント
        /// </summary>
        public event SelectionChangingEventHandler SelectionChanging;

        /// <summary>
        /// 前回選択インデックスの保持
        /// </summary>
        private int m_lastSelectedIndex;

        /// <summary>
        /// 前回選択値の保持
        /// </summary>
        private object m_lastSelectedValue;

        /// <summary>
        /// 変更中かのフラグ
        /// </summary>
        private bool m_changing;

        /// <summary>
        /// 関連するEXイベントが先に起こるのを回避する為のTabキーダウンフラグ
        /// </summary>
        private bool m_tabKeyDowned;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomComboBox() {
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize() {
            // -1 is the combo box's no-selection index; OnEnter replaces this baseline before any
            // comparison is made.
            m_lastSelectedIndex = -1;
            m_lastSelectedValue = null;
            m_changing = false;
            m_tabKeyDowned = false;
            // DropDownList disallows typed text, so the selection can only come from the list
            // items.
            DropDownStyle = ComboBoxStyle.DropDownList;
            KeyDown += KeyDownCustomComboBox;
            PreviewKeyDown += PreviewKeyDownCustomComboBox;
            SelectionChangeCommitted += SelectionChangeCommittedCustomComboBox;
            DropDownClosed += DropDownClosedCustomComboBox;
        }

        /// <summary>
        /// When the pointer wheels over an unfocused box, marking the event handled stops the wheel
        /// from changing its selection or taking focus.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e) {
            base.OnMouseWheel(e);
            if(!Focused) { //マウスホイールでコントロールフォーカス移譲の禁止
                (e as HandledMouseEventArgs).Handled = true;
            }
        }

        /// <summary>
        /// コントロールフォーカス通知
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e) { //コントロールにフォーカスが来た場合
            base.OnEnter(e);
            // The accepted index and value on entry form the baseline that later commits are
            // compared with and that cancels restore.
            m_lastSelectedIndex = SelectedIndex; //コントロールフォーカス後に矢印キー操作で移譲する選択インデックス退避
            m_lastSelectedValue = SelectedValue;
        }

        /// <summary>
        /// コントロールフォーカス離脱通知
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
            // Cleared on leave so a stale baseline is never reused; the next OnEnter reloads it.
            m_lastSelectedIndex = -1; //(次に再入した時に起こる)OnEnter実行での再初期化
            m_lastSelectedValue = null;
        }

        /// <summary>
        /// コマンドキー押下の処理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Only applies while the list is open; when it is closed every key goes to the base
            // handling.
            if(DroppedDown) {
                // keyData carries modifiers in its high bits, so Alt+Down has the Alt bit set and
                // is swallowed; returning true marks the key as processed.
                if(((int)Keys.Alt == ((int)keyData & (int)Keys.Alt))
                || ((int)Keys.Control == ((int)keyData & (int)Keys.Control))) {
                    return true; //Alt,Ctrlは何もさせないで握り潰す
                }
                else if((keyData & Keys.KeyCode) == Keys.F10) {
                    return true; //ドロップダウン時にF10キーを押すと、コンテキストメニューが表示されて動きが複雑になるので握り潰す
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        /// <summary>
        /// キーダウン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDownCustomComboBox(object sender, KeyEventArgs e) {
            // With the list closed, Down opens it instead of stepping to the next item, and Up
            // does nothing, so arrow keys never change the selection without the open list.
            if(Keys.Down == e.KeyCode) { //下キー押下の場合
                if(!DroppedDown) { //リストドロップダウン中じゃない
                    DroppedDown = true;
                    e.Handled = true; //本当の下キー押下動作は握り潰す
                }
            }
            else if(Keys.Up == e.KeyCode) { //上キー押下の場合
                if(!DroppedDown) { //リストドロップダウン中じゃない
                    e.Handled = true; //本当の上キー押下動作は握り潰す
                }
            }
            else if(Keys.Left == e.KeyCode || Keys.Right == e.KeyCode) { //左右キー
                e.Handled = true; //本当の左右キー押下動作は握り潰す
            }
            else if(Keys.Prior == e.KeyCode && e.Control) { //コントロールキー + PageUp
                e.Handled = true; //本当のコントロールキー + PageUp動作は握り潰す
            }
            else if(Keys.Next == e.KeyCode && e.Control) { //コントロールキー + PageDown
                e.Handled = true; //本当のコントロールキー + PageDown動作は握り潰す
            }
            else if(Keys.Return == e.KeyCode || Keys.F4 == e.KeyCode) { //Enterキー or F4キー押下の場合
                // Enter and F4 are suppressed only while open; when closed they keep their default
                // behaviour.
                if(DroppedDown) { //リストドロップダウン中
                    e.Handled = true; //本当のEnterキー or F4キー押下動作は握り潰す
                }
            }
        }
        
        /// <summary>
        /// プレビューキーダウン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviewKeyDownCustomComboBox(object sender, PreviewKeyDownEventArgs e) {
            // Treating Tab as an input key while the list is open keeps it from acting as focus
            // navigation out of the control.
            if(Keys.Tab == e.KeyCode //Tabキー押下の場合
            && DroppedDown) { //リストドロップダウン中
                e.IsInputKey = true; //加えてEXイベントまで握り潰す
            }
        }

        /// <summary>
        /// リストドロップダウン終了通知
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDropDownClosed(EventArgs e) {
            // The Ex event is raised before base.OnDropDownClosed, so its subscribers run before
            // DropDownClosed handlers, including DropDownClosedCustomComboBox.
            var newE = new CustomComboBoxDropDownClosedEventArgs((bool)m_tabKeyDowned);
            OnDropDownClosedEx(newE);
            base.OnDropDownClosed(e);
        }

        /// <summary>
        /// 内部でのリストドロップダウン終了EXイベント
        /// </summary>
        internal event EventHandler<CustomComboBoxDropDownClosedEventArgs> DropDownClosedEx;

        /// <summary>
        /// 内部でのリストドロップダウン終了EXイベント呼び出し
        /// </summary>
        /// <param name="e"></param>
        private void OnDropDownClosedEx(CustomComboBoxDropDownClosedEventArgs e) {
            // Skips the call when nothing is subscribed, since invoking a null delegate would
            // throw.
            if(DropDownClosedEx != null) {
                DropDownClosedEx(this, e);
            }
        }

        /// <summary>
        /// 選択インデックスが操作により変更されてコミットされた処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionChangeCommittedCustomComboBox(object sender, EventArgs e) {
            // The flag blocks re-entry if a SelectionChanging handler triggers another commit
            // while the notification runs.
            if(!m_changing) {
                m_changing = true;
                // An unchanged index raises no event, so reselecting the current item is silent.
                if(m_lastSelectedIndex != SelectedIndex) {
                    NotifySelectionChanging(); //変更しますか?通知処理
                }
                m_changing = false;
            }
        }

        /// <summary>
        /// リストドロップダウン終了処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DropDownClosedCustomComboBox(object sender, EventArgs e) {
            // Control.MouseButtons reads the live button state; if a middle, right or extra button
            // is held as the list closes, the pick is treated as aborted and the baseline is
            // restored without notifying.
            if((MouseButtons & MouseButtons.Middle) == MouseButtons.Middle //マウス中ボタン押下
            || (MouseButtons & MouseButtons.Right) == MouseButtons.Right //マウス右ボタン押下
            || (MouseButtons & MouseButtons.XButton1) == MouseButtons.XButton1 //XButton1押下
            || (MouseButtons & MouseButtons.XButton2) == MouseButtons.XButton2) //XButton2押下
            { //中途decideを表す操作動作の場合
                // Both index and value are restored, which keeps the pair consistent when the list
                // is data-bound.
                SelectedIndex = m_lastSelectedIndex; //選択インデックスを仕切り直す
                SelectedValue = m_lastSelectedValue; //選択値を仕切り直す
            }
            else { //最終のdecideの場合
                if(!m_changing) {
                    m_changing = true;
                    // Usually the commit handler has already notified and moved the baseline. For
                    // example, with a baseline of 2, the user clicks item 5, the commit notifies
                    // and sets the baseline to 5, and here 5 equals 5, so no second event fires.
                    if(m_lastSelectedIndex != SelectedIndex) { //変更したかの判定
                        NotifySelectionChanging(); //変更しますか?通知処理
                    }
                    m_changing = false;
                }
            }
        }

        /// <summary>
        /// 変更しますか?通知
        /// </summary>
        private void NotifySelectionChanging() {
            // Carries the baseline as Prev and the pending selection as Next, so handlers can
            // decide whether to allow the change.
            var newE = new CustomComboBoxSelectionChangingEventArgs {
                PrevSelectedIndex = m_lastSelectedIndex,
                NextSelectedIndex = SelectedIndex,
                PrevSelectedValue = m_lastSelectedValue,
                NextSelectedValue = SelectedValue
            };
            OnSelectionChanging(newE);
            // Cancel starts false from CancelEventArgs; a handler setting it true reverts the
            // control to the baseline.
            if(newE.Cancel) {
                SelectedIndex = m_lastSelectedIndex; //もう現状を保持しときたい場合
                SelectedValue = m_lastSelectedValue;
            }
            else {
                // An accepted change becomes the new baseline for the next comparison.
                m_lastSelectedIndex = SelectedIndex; //選択インデックスを更新
                m_lastSelectedValue = SelectedValue;
            }
        }

        /// <summary>
        /// 変更しますか?通知処理
        /// </summary>
        /// <param name="e"></param>
        private void OnSelectionChanging(CustomComboBoxSelectionChangingEventArgs e) {
            if(SelectionChanging != null) {
                SelectionChanging(this, e);
            }
        }
    }

    /// <summary>
    /// リストドロップダウン終了イベント引数
    /// </summary>
    internal class CustomComboBoxDropDownClosedEventArgs : EventArgs {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="tabKeyDowned"></param>
        public CustomComboBoxDropDownClosedEventArgs(bool tabKeyDowned) {
            // Exposed read-only so DropDownClosedEx subscribers cannot alter the flag.
            TabKeyDowned = tabKeyDowned;
        }

        /// <summary>
        /// Tabキーダウンフラグ
        /// </summary>
        public bool TabKeyDowned { get; private set; }
    }
    
    /// <summary>
    /// 選択インデックスが変更するイベント引数
    /// </summary>
    public class CustomComboBoxSelectionChangingEventArgs : System.ComponentModel.CancelEventArgs {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomComboBoxSelectionChangingEventArgs() {
            // Defaults of -1 and null match the combo box's no-selection state.
            PrevSelectedIndex = -1;
            NextSelectedIndex = -1;
            PrevSelectedValue = null;
            NextSelectedValue = null;
        }

        /// <summary>
        /// 変更しますか?通知対象のindex
        /// </summary>
        public Int32 PrevSelectedIndex { get; set; }
        
        /// <summary>
        /// 変更しますか?通知対象に変更する値のindex
        /// </summary>
        public Int32 NextSelectedIndex { get; set; }

        /// <summary>
        /// 変更しますか?通知対象の値
        /// </summary>
        public Object PrevSelectedValue { get; set; }

        /// <summary>
        ///  変更しますか?通知対象に変更する値の値
        /// </summary>
        public Object NextSelectedValue { get; set; }
    }
}

namespace Recording.Utility.Math {
    /// <summary>
    /// 数学関連クラス
    /// </summary>
    internal static class MathUtility {
        /// <summary>
        /// 剰余
        /// </summary>
        /// <param name="a">被除数</param>
        /// <param name="b">除数</param>
        /// <returns>剰余</returns>
        public static int PositiveMod(int a, int b) {
            // C# % keeps the dividend's sign, so -7 % 3 is -1, and adding b gives 2. The result
            // falls in 0..b-1 for positive b, and b of 0 throws DivideByZeroException.
            if(a % b < 0) {
                return (a % b) + b;
            }
            return a % b;
        }

        /// <summary>
        /// 除算
        /// </summary>
        /// <param name="a">被除数</param>
        /// <param name="b">除数</param>
        /// <returns>商</returns>
        public static int FlooredDivision(int a, int b) {
            // Integer / truncates toward zero. Subtracting b-1 first makes negative a round down
            // for positive b: a=-7, b=3 gives -9/3 = -3, the floor of -2.33, and a=-6 gives -8/3 =
            // -2.
            if(a < 0) {
                return (a - (b - 1)) / b;
            }
            return a / b;
        }

        /// <summary>
        /// ビット列から"1"のカウント
        /// </summary>
        /// <param name="bits">ビット列</param>
        /// <returns>"1"の数</returns>
        public static UInt32 PopCount(byte bits) {
            // Counts set bits in three masked add steps. Each step sums neighbouring fields of
            // twice the width without overflow, so the result is 0 to 8.
            var tmp = (UInt32)bits;
            // Each 2-bit field now holds the count of its two bits. For bits 0b1011, this gives
            // 0b0110: the upper pair reads 1 and the lower pair reads 2.
            tmp = (tmp & 0x55) + ((tmp >> 1) & 0x55);
            // Sums pairs into 4-bit fields; 0b0110 becomes 2 + 1 = 3.
            tmp = (tmp & 0x33) + ((tmp >> 2) & 0x33);
            // Sums both nibbles into the low byte; for 0b1011 the result stays 3.
            tmp = (tmp & 0x0F) + ((tmp >> 4) & 0x0F);
            return tmp;
        }
    }
}
