
/*
 * Multi-export model variant whose one change is to option data: the base options are applied
 * first and IsDeviceVisible is turned off afterwards, so the base call cannot undo it.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LdEdotr画面 - データ
    /// Monitor付きMultiExport用のＭＯＤＥＬ情報
    /// </summary>
	public class LDEditorGridModelMonitorHtmlMultiExport : LDEditorGridModelMultiExport
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal LDEditorGridModelMonitorHtmlMultiExport()
            : base()
        {
        }

        public override void SetOptionData(bool bfirstOpen)
        {
            base.SetOptionData(bfirstOpen);

            //ラベルにワークデバイス情報を出力しない
            Option.IsDeviceVisible = false;
        }

    }
}
