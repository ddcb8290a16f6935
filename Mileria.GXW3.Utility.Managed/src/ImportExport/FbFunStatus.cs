namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>
    /// FbFunステートメント状態
    /// </summary>
    internal enum FbFunStatus
    {
        /// <summary>
        /// Members are ordered by the statement parsing states. Point is 0 and is the default
        /// state.
        /// </summary>
        Point,			//!< FB/FUNステートメントを解析している状態
        InputGrid,		//!< インプットグリッドレイアウトを解析している状態
        Call,			//!< FB/FUNコールステートメントを解析している状態
        InputOutputParam,			//!< リード/ライト出力グリッドレイアウトを解析している状態
        OutputGrid,		//!< OUTPUTグリッドレイアウトを解析している状態
    }
}
