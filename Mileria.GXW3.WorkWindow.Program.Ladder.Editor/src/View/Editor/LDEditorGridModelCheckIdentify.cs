using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// LdEdotr画面 - データ
    /// ＬＤチェック用のＭＯＤＥＬ情報
    /// </summary>
	public class LDEditorGridModelCheckIdentify : LDEditorGridModel
    {
        /// <summary>
        /// コンストラクタ 
        /// </summary>
        internal LDEditorGridModelCheckIdentify()
            : base()
        {
        }

        /// <summary>
        /// ＭＯＤＥＬ情報に設定するプラットフォームウォッチャのインスタンスを生成する
        /// </summary>
        /// <param name="id">パスを指定するＩＤ</param>
        /// <returns></returns>
        protected override Model.PlatformAdapter _CreateInstance_PlatformAdapter(ulong id)
        {
            // Check-identify models read program data through their own adapter.
            return new Model.PlatformAdaspterCheckIdentify(id);
        }

        /// <summary>
        /// ＭＯＤＥＬ情報に設定するプラットフォームウォッチャのインスタンスを生成する
        /// </summary>
        /// <param name="id"></param>
        /// <param name="bConsume"></param>
        /// <returns></returns>
        protected override Model.PlatformAdapter _CreateInstance_PlatformAdapter(ulong id, bool bConsume)
        {
            // Also passes the bConsume flag on.
            return new Model.PlatformAdaspterCheckIdentify(id, bConsume);
        }
    }
}
