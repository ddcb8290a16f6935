using System;

namespace Mileria.GXW3.Utility.Managed.GIDProgramConverter
{
    /*! 
    @brief プログラム変換ログ出力機能のインタフェースクラスです。
    @par入出力
    - 入力として、ログ情報を入力します。
    - 出力として、本インタフェースの実装クラスでは、ログ出力方法(ファイルまたはGUIコンポーネント)に応じた変換処理を実施し、ログ出力します。
    @pre なし
    @post なし
    */
    public interface IProgressLogger
    {
        /// <summary>
        /// ログを出力します。
        /// </summary>
        /// <param name="type">ログ種別</param>
        /// <param name="lineNumber">ステートメント番号(Fbステートメントの場合は1から始まる。1行空行あったら2とする。)</param>
        /// <param name="statusMsg">メッセージ</param>
        /// <param name="debug">デバッグ用メッセージか否か</param>
        /// <param name="refId">参照用ID</param>
        /// <returns>true:成功  false:失敗</returns>
        bool Write(LogType type, Int32 lineNumber, string statusMsg, bool debug, Int32 refId = -1);
    }
}
