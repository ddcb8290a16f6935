namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Mileria.GXW3.Domain.Managed.Grid;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
	using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
	using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
	using Mileria.GXW3.Domain.Managed.Lang;

    /// <summary>
	/// This class is implemented for command cell. 
	/// This class is derived from ElementViewCell.
    /// コマンドセルオペランド。
    /// </summary>
	[Serializable]
	public class CommandViewCell : ElementViewCell
	{
        /// <summary>
        /// Get or set the command name.
		/// コマンド名を取得または設定します。
        /// </summary>
        /// <value>command name</value>
		public string CommandName { get; set; }

        /// <summary>
        /// Get or set the number of arguments.
		/// 引数数を取得または設定します。
        /// </summary>
        /// <value>argument count</value>
		public int ArgumentCount { get; set; }

        /// <summary>
        /// A flag to specify whether the operator is set on ON.
		/// 演算結果
        /// </summary>
        /// <value>operator's setting result</value>
		public bool OperatorResult { get; set; }

        /// <summary>Initialize a new instance of the <see cref="CommandViewCell" /> class.
        /// CommandCell クラスの新しいインスタンスを初期化する。
        /// </summary>
        /// <param name="cell">命令セル</param>
		public CommandViewCell(CommandCell cell)
			: base(cell.Element, 0)
		{
			ModelCell = cell;
			RendererKey = LadderViewCellCommon.ViewCellKey.CommandCellKey;
			ArgumentCount = cell.Element.Args.Count;
		}
        /// <summary>Initialize a new instance of the <see cref="CommandViewCell" /> class.
        /// CommandCell クラスの新しいインスタンスを初期化する。
        /// </summary>
        /// <param name="cell">命令セル</param>
        /// <param name="pad">The pad.</param>
		public CommandViewCell(CommandCell cell, PlatformAdapter pad)
			: base(cell.Element, 0)
		{
			ModelCell = cell;
			RendererKey = LadderViewCellCommon.ViewCellKey.CommandCellKey;
			// This constructor also fills in the command name, unlike the
			// one taking only the cell.
			CommandName = pad.OperatorToUserString(cell.Element.Operator);
			ArgumentCount = cell.Element.Args.Count;
			OperatorResult = false;
		}
        /// <summary>
        /// 検査対象セル情報を取得する
        /// </summary>
        /// <param name="platformAdapter">Platform Adapter</param>
        /// <returns>文字列</returns>
        internal override string GetCellStringForSearch(PlatformAdapter platformAdapter)
        {
            string strCellInfo = string.Empty;

            // Only the first argument is used, and only when it is a variable; otherwise the
            // result is an empty string.
            if ((0 < this.Element.Args.Count) &&
                (this.Element.Args[0] is CircuitElementVariableArg))
            {
                Variable variable = (this.Element.Args[0] as CircuitElementVariableArg).Variable;

                strCellInfo = platformAdapter.VariableToUserString(variable, false);
            }

            return strCellInfo;
        }

        /// <summary>
        /// 検査対象セル情報を取得する
        /// </summary>
        /// <param name="platformAdapter">Platform Adapter</param>
        /// <returns>List<string></returns>
        internal override List<string> GetCellStringForSearchList(PlatformAdapter platformAdapter)
        {
            string strCellInfo = string.Empty;

            List<string> listCellInfo = new List<string>();

            if (0 < this.Element.Args.Count)
            {
                foreach (object o in this.Element.Args)
                {
                    if (o is CircuitElementVariableArg)
                    {
                        Variable variable = (o as CircuitElementVariableArg).Variable;

                        strCellInfo = platformAdapter.VariableToUserString(variable, false);

                        listCellInfo.Add(strCellInfo);
                    }
                }
            }

            return listCellInfo;
        }

        /// <summary>
        /// LDデータ解析用対象セル情報を取得する 
        /// </summary>
        /// <param name="platformAdapter">Platform Adapter</param>
        /// <returns>List<string></returns>
        internal override List<string> GetCellStringForDataFlowAnalysis(PlatformAdapter platformAdapter)
        {
            // A command cell gives data-flow analysis no operand, but a single empty entry is
            // still returned so the list is never empty.
            List<string> listCellInfo = new List<string>();

            //command cell no nothing ldsinfo send parameter
            string strCellInfo = string.Empty;

            listCellInfo.Add(strCellInfo);

            return listCellInfo;
        }
	}
}
