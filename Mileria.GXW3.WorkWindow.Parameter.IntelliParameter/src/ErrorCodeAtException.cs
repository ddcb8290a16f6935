using System;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// IntelliParameter上で使用するConst定義
    /// </summary>
    public struct ErrorCodeAtException
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const Int32 Success = 0;
        /// <summary>
        /// システムエラー
        /// </summary>
        public const Int32 SystemError = 1;
        /// <summary>
        /// アプリケーションエラー
        /// </summary>
        public const Int32 ApplicationError = 2;
        /// <summary>
        /// 未実装
        /// </summary>
        public const Int32 NotImplementedError = 3;
        /// <summary>
        /// その他
        /// </summary>
        public const Int32 Unknown = 4;
        /// <summary>
        /// プロジェクトDB_IO
        /// </summary>
        public const Int32 ProjectDBAccessError = 5;
        /// <summary>
        /// パラメータデータアクセス
        /// </summary>
        public const Int32 ParameterDataAccessError = 6;
        /// <summary>
        /// デバイス解析
        /// </summary>
        public const Int32 DeviceAnalizeError = 7;
    }
}
