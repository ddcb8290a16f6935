// Missing from this assembly's files: the multi-master editor's grid positions its item info
// reads (NetFMultiMasterControl builds 8 columns and 7 rows, 3 of them title rows: the number,
// the network number, then the RX/RY and RWr/RWw points with their begin and last addresses; the
// begin and last columns are computed, not typed).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class NetFMultiMasterItemInfo
    {
        private const int m_iTitleStationsHeaderCol = 0;
        private const int m_iTitleMultiNetWorkNoCol = 1;
        private const int m_iTitleMultiRxYCol = 2;
        private const int m_iTitleMultiRxYBeginCol = 3;
        private const int m_iTitleMultiRxYLastCol = 4;
        private const int m_iTitleMultiRWrwCol = 5;
        private const int m_iTitleMultiRWrwBeginCol = 6;
        private const int m_iTitleMultiRWrwLastCol = 7;
        /// <summary>The first data row (below the 3 title rows).</summary>
        private const int m_iDispEnableStartIndex = 3;
        /// <summary>The data rows the grid shows.</summary>
        private const int m_iDispUseAreaCount = 4;
    }
}
