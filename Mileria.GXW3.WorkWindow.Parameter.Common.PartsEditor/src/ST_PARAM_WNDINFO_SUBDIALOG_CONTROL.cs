/*
 * Groups four sub-dialog user controls: input, output, high-speed counter and long high-speed
 * counter. The copy constructor shares the same references, and Clear drops all of them.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
  /// <summary>
  /// サブダイヤログ用情報格納構造体
  /// </summary>
  public struct ST_PARAM_WNDINFO_SUBDIALOG_CONTROL
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="src">コピー元</param>
    public ST_PARAM_WNDINFO_SUBDIALOG_CONTROL(ST_PARAM_WNDINFO_SUBDIALOG_CONTROL src)
    {
      // UserControl is a class, so the copy and the source point at the same control instances.
      InputEditorCtrl = src.InputEditorCtrl;
      OutputEditorCtrl = src.OutputEditorCtrl;
      HSCouterEditorCtrl = src.HSCouterEditorCtrl;
      HSLongCouterEditorCtrl = src.HSLongCouterEditorCtrl;
    }
    /// <summary>
    /// あつめた情報をリセットするメソッド
    /// </summary>
    public void Clear()
    {
      // Only the references are dropped here. The controls are not disposed.
      InputEditorCtrl = null;
      OutputEditorCtrl = null;
      HSCouterEditorCtrl = null;
      HSLongCouterEditorCtrl = null;
    }
    /// <summary>入力サブダイアログ</summary>
    public UserControl InputEditorCtrl;
    /// <summary>出力サブダイアログ</summary>
    public UserControl OutputEditorCtrl;
    /// <summary>高速カウンタサブダイアログ</summary>
    public UserControl HSCouterEditorCtrl;
    /// <summary>高速カウンタ(ロング）ダイアログ</summary>
    public UserControl HSLongCouterEditorCtrl;
  }
}
