using System;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed
{
    /// <summary>
    /// シンボル位置情報を変換するためのインターフェイスです。
    /// 自由な形式で、シンボル要素識別が必要な入力に対して用いられます。
    /// </summary>
    public interface IPositionConverter : IService, IVersionable
    {
        /// <summary>
        /// シンボル位置情報を、シンボル要素識別に変換します。
        /// </summary>
        /// <param name="symbolPosition">シンボルソースの位置を表すシンボル位置情報(.sfpファイルの"PI")</param>
        /// <returns>シンボル要素識別</returns>
        string Convert(string symbolPosition);

        /// <summary>
        /// 変換の終端を通知します。
        /// </summary>
        void FinalizeConvert();
    }
}
