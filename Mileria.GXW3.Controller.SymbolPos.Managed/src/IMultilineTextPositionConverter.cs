using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>
    /// 複数行テキスト要素におけるシンボル位置情報を加工するためのインターフェースです。
    /// 
    /// [ メソッド ]
    ///  複数行要素においてシンボル位置情報をテキスト位置情報に変換
    ///  ・MultilineTextPosition ToMultilineTextPosition(string symbolPosition);
    /// 
    ///  テキスト位置情報をシンボル位置情報に変換
    ///  ・string ToSymbolPosition(MultilineTextPosition multilineTextPosition, ulong elementId);
    /// 
    ///  以下のプロパティはDLLセットの対応バージョンを知るために必要です！
    ///  ・IVersionable.InstanceVersion
    ///  ・IVersionable.MinAppVersion
    ///  ・IVersionable.MaxAppVersion
    /// 
    /// </summary>
    public interface IMultilineTextPositionConverter : IService, IVersionable
    {
        /// <summary>
        /// 指定されたシンボル位置情報を、テキスト位置情報に変換します。
        /// </summary>
        /// <param name="symbolPosition">シンボルソースの位置を表すシンボル位置情報(.sfpファイルの "PI")</param>
        /// <returns>テキスト位置情報</returns>
        MultilineTextPosition ToMultilineTextPosition(string symbolPosition);

        /// <summary>
        /// 指定されたテキスト位置情報およびシンボル要素IDをシンボル位置情報に変換します。
        /// </summary>
        /// <param name="textPosition">テキスト位置情報</param>
        /// <param name="elementId">シンボル要素ID</param>
        /// <returns>シンボル位置情報</returns>
        string ToSymbolPosition(MultilineTextPosition textPosition, ulong elementId);
    }
}
