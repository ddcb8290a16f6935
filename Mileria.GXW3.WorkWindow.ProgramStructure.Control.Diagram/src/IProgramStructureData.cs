using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// 表示対象のデータインターフェイス
    /// </summary>
    public interface IProgramStructureData
    {
        /// <summary>
        /// データが空の状態
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// 接続先データ
        /// </summary>
        List<System.Tuple<IProgramStructureData, RelationType>> DstDatas { get; }
    }
}
