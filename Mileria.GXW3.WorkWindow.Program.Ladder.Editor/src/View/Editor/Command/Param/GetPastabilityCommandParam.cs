/*
 * Pairs a Windows Forms clipboard data object with a flag that records whether its content can be
 * pasted.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// 命令制御用パラメータクラス
    /// </summary>
    internal class GetPastabilityCommandParam : CellCommandParamBase
    {
        #region コンストラクター

        public GetPastabilityCommandParam(IDataObject dataObject)
        {
            // Defaults to false, so paste stays disallowed unless the check sets the flag.
            this.IsPastable = false;
            this.DataObject = dataObject;
        }
        #endregion

        #region プロパティ
        internal bool IsPastable { get; set; }
        internal IDataObject DataObject { get; private set; }


        #endregion
    }
}
