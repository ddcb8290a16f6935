using System;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// プログラム表示データのインターフェイス
    /// </summary>
    public interface IProgramStructureMemberBlockData : IProgramStructureBlockData
    {
        /// <summary>
        /// グループ分け番号
        /// </summary>
        int GroupNo { get; }
        /// <summary>
        /// グループ名
        /// </summary>
        string GroupName { get; }

        /// <summary>
        /// タイプ
        /// </summary>
        string Type { get; }

        /// <summary>
        /// タイプ色
        /// </summary>
        Color TypeColor { get; }
    }
}
