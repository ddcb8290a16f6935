/*
 * Carries the state of a progress dialog: progress and item counters, each with an upper limit,
 * plus a title and a message. IDataOperation's CreateProgressDialog, UpdateProgressDialog and
 * ReadSampleComment take it by ref, so a callee may change its public fields or replace the whole
 * instance, and the caller sees either change.
 */
namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
    /// <summary>
    /// プログレスダイアログ情報
    /// </summary>
    public class ProgressInfo
    {
        /// <summary>
        /// プログレスの現時点
        /// </summary>
        public ulong uiCurrentProgress;
        
        /// <summary>
        /// プログレスの上限値
        /// </summary>
        public ulong uiTotalProgress;
        
        /// <summary>
        /// 現時点引数
        /// </summary>
        public ulong uiCurrentItemCount;
        
        /// <summary>
        /// 現時点引数の上限値
        /// </summary>
        public ulong uiTotalItemCount;       
        
        /// <summary>
        /// プログレスのタイトル
        /// </summary>
        public string szTitle = "";
        
        /// <summary>
        /// 表示するメッセージ
        /// </summary>
        public string szMessage = "";
        
        /// <summary>
        /// Progressインスタンスのクラスコンストラクター
        /// </summary>
        /// <param name="_uiCurrentProgress">プログレスの現時点</param>
        /// <param name="_uiTotalProgress">プログレスの上限値</param>
        /// <param name="_uiCurrentItemCount">現時点引数</param>
        /// <param name="_uiTotalItemCount">現時点引数の上限値</param>      
        /// <param name="_szTitle">プログレスのタイトル</param>
        /// <param name="_szMessage">表示するメッセージ</param>
        public ProgressInfo(                              
                          ulong _uiCurrentProgress,
                          ulong _uiTotalProgress,                          
                          ulong _uiCurrentItemCount,
                          ulong _uiTotalItemCount,      
                          string _szTitle,
                          string _szMessage) 
        {
            // Nothing here ties a current value to its total, so current 5 with total 3 is stored
            // exactly as given.
            this.uiCurrentProgress = _uiCurrentProgress;
            this.uiTotalProgress = _uiTotalProgress;
            this.uiCurrentItemCount = _uiCurrentItemCount;
            this.uiTotalItemCount = _uiTotalItemCount;
            // A null argument overwrites the empty-string default, so szTitle or szMessage can end
            // up null.
            this.szTitle = _szTitle;
            this.szMessage = _szMessage;
        }                          
    }
}
