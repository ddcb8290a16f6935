#region using

using System.Diagnostics.CodeAnalysis;
using System.IO;
#endregion

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// シリアライズ可能インタフェースを表す
    /// クラスはこのインタフェースを実装することによりシリアライズ可能になる。
    /// </summary>
    public interface IMNCSerializable
    {
        /// <summary>
        /// シリアライズ処理を行う
        /// </summary>
        /// <param name="serializationStream">入力ストリームを保持しているStream</param>
        /// <param name="setProgressFunc">進行状況の通知先関数</param>
        /// <returns>SUCCESS：成功、 FOPEN_ERROR：ファイルオープンに失敗、 MEDIA_ACCESS_INVALID：メディアがアクセス不許可、 FWRITE_ERROR：書き込み失敗</returns>
        uint Serealize(Stream serializationStream, SetProgressType setProgressFunc);

        /// <summary>
        /// デシリアライズ処理を行う
        /// </summary>
        /// <param name="serializationStream">出力ストリームを保持しているStream</param>
        /// <param name="setProgressFunc">進行状況の通知先関数</param>
        /// <returns>SUCCESS：成功、 FOPEN_ERROR：ファイルオープンに失敗、 MEDIA_ACCESS_INVALID：メディアがアクセス不許可、 FORMAT_INVALID：不正なファイル形式、 FREAD_ERROR：読み込み失敗</returns>
        uint Deserealize(Stream serializationStream, SetProgressType setProgressFunc);
    }
    
    /// <summary>
    /// プログレス通知アプリケーション定義デリゲート（委譲）
    /// </summary>
    /// <param name="iNumerator">分子</param>
    /// <param name="iDenominator">分母</param>
    public delegate void SetProgressType(int iNumerator, int iDenominator);
}
