using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// POU View表示セル構築クラス
    /// </summary>
    public abstract class PouViewCell : ViewCell
    {
        /// <summary>
        /// POUデータ名
        /// </summary>
        public string DataName { get; set; }

        /// <summary>
        /// POUタイトル名
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 入力仮引数
        /// </summary>
        public List<ArgDisplayInfo> InputVars { get; set; }

        /// <summary>
        /// 出力仮引数
        /// </summary>
        public List<ArgDisplayInfo> OutputVars { get; set; }

        /// <summary>
        /// プロジェクトで管理されているPOU情報と不整合な状態の場合に True
        /// </summary>
        internal bool UnmatchOnProject { get; set; }

        /// <summary>
        /// POUビューセルを生成するデフォルトコンストラクタ
        /// </summary>
        /// <param name="cell">モデルセル</param>
        public PouViewCell(PouCell cell)
        {
            // Only this constructor stores the model cell. The adapter overload below leaves every
            // member unset, including ModelCell, DataName and the argument lists.
            this.ModelCell = cell;
        }

        /// <summary>
        /// 回路モデル要素からPOUのビューセルを生成するコンストラクタ
        /// </summary>
        /// <param name="cell">モデルセル</param>
        /// <param name="pad">PlatformAdapter</param>
        public PouViewCell(PouCell cell, PlatformAdapter pad)
        {
        }
        
        /// <summary>
        /// 仮引数情報
        /// </summary>
        public class ArgDisplayInfo
        {
            /// <summary>
            /// データタイプ名
            /// </summary>
            public string DataTypeName
            {
                get;
                set;
            }

            /// <summary>
            /// ラベル名
            /// </summary>
            public string LabelName
            {
                get;
                set;
            }

            /// <summary>
            /// コメント名
            /// </summary>
            public string Comment
            {
                get;
                set;
            }

            /// <summary>
            /// 仮引数情報を構成します。
            /// </summary>
            /// <param name="dataType">データタイプ名</param>
            /// <param name="labelName">ラベル名</param>
            /// <param name="comment">コメント名</param>
            public ArgDisplayInfo(string dataType, string labelName, string comment)
            {
                // Values are stored as given, with no null or empty substitution.
                this.DataTypeName = dataType;
                this.LabelName = labelName;
                this.Comment = comment;
            }
        }
    }
}
