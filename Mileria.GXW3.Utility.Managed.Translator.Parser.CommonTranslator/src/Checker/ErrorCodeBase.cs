using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Model;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Checker
{
    /// <summary>
    /// エラーコードのテンプレート
    /// </summary>
    public class ErrorCodeBase
    {
        /// <summary>
        /// This is the shape of the handlers that mark an operand as faulty and return it.
        /// </summary>
        public delegate Operand ErrorOperand(Operand operand);

        private ResultSet ErrorSet;
        private Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.ModuleDef Editor;
        private Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.SubCategoryDef Category;

        /// <summary>
        /// The module and subcategory given here are fixed into every code this instance encodes.
        /// </summary>
        public ErrorCodeBase(ResultSet ErrorSet, Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.ModuleDef Editor, Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.SubCategoryDef Category)
        {
            this.ErrorSet = ErrorSet;
            this.Editor = Editor;
            this.Category = Category;
        }

        /// <summary>
        ///  エラーコード生成
        /// </summary>
        /// <param name="errorNumber">発信元でのエラー番号</param>
        /// <returns>San-E-CSA-D-NN</returns>
        public uint Encode(Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.ErrorTypeDef errorType, uint errorNumber)
        {
            // The function (Trans) and timing (LangDepend) parts are fixed, so only the error
            // type and the number vary between calls on one instance.
            return Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.Encode(Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.FuncDef.Trans, Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.TimingDef.LangDepend, Editor, errorType, Category,
                                    errorNumber);
        }

        /// <summary>
        ///  エラーコード生成
        /// </summary>
        /// <param name="errorNumber">発信元でのエラー番号</param>
        /// <returns>San-E-CSA-D-NN</returns>
        public uint EncodeError(uint errorNumber)
        {
            return Encode(Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.ErrorTypeDef.Error, errorNumber);
        }

        /// <summary>
        ///  警告コード生成
        /// </summary>
        /// <param name="errorNumber">発信元での警告番号</param>
        /// <returns>San-E-CSA-D-NN</returns>
        public uint EncodeWarning(uint errorNumber)
        {
            return Encode(Mileria.GXW3.Domain.Managed.Lang.Checker.ErrorCode.ErrorTypeDef.Warning, errorNumber);
        }


        /// <summary>
        ///  エラー登録
        /// </summary>
        ///  <param name="location">エラー発生箇所</param>
        /// <param name="code">エラーコード</param>
        /// <param name="select">表示パターンの選択</param>
        /// <param name="msg">エラーメッセージをリソースから取ってくるキー</param>
        /// <param name="tokens">エラーメッセージ置換文字</param>
        protected void RecordError(Location location, uint code, int select = 1, string msg = null, params string[] tokens)
        {
            // The number is encoded before it is stored, so the result set only ever holds full
            // codes, never the raw enum values.
            ErrorSet.RecordError(location, EncodeError(code), select, msg, tokens);
        }

        /// <summary>
        ///  エラー登録
        /// </summary>
        ///  <param name="operand">エラー発生箇所</param>
        /// <param name="code">エラーコード</param>
        /// <param name="select">表示パターンの選択</param>
        /// <param name="msg">エラーメッセージをリソースから取ってくるキー</param>
        /// <param name="tokens">エラーメッセージ置換文字</param>
        protected Operand RecordError(Operand operand, uint code, int select = 1, string msg = null, params string[] tokens)
        {
            // An operand already typed ERROR is returned without a new entry. This keeps one fault
            // from being reported again at every enclosing level.
            if (IsError(operand))
            {
                return operand;
            }

            RecordError(operand.Location, code, select, msg, tokens);
            // Typing the operand ERROR is what suppresses any later error recorded against it.
            operand.Type = DataType.ERROR;
            return operand;
        }

        /// <summary>
        /// ワーニング登録
        /// </summary>
        /// <param name="location">ワーニング発生箇所</param>
        /// <param name="code">ワーニングコード</param>
        /// <param name="select">表示パターンの選択</param>
        /// <param name="msg">ワーニングメッセージをリソースから取ってくるキー</param>
        /// <param name="tokens">ワーニングメッセージ置換文字</param>
        protected void RecordWarning(Location location, uint code, int select = 1, string msg = null, params string[] tokens)
        {
            // Warnings go through the same RecordError on the set. They differ only by the Warning
            // error type inside the encoded code.
            ErrorSet.RecordError(location, EncodeWarning(code), select, msg, tokens);
        }

        /// <summary>
        /// ワーニング登録
        /// </summary>
        /// <param name="operand">ワーニング発生箇所</param>
        /// <param name="code">ワーニングコード</param>
        /// <param name="select">表示パターンの選択</param>
        /// <param name="msg">ワーニングメッセージをリソースから取ってくるキー</param>
        /// <param name="tokens">ワーニングメッセージ置換文字</param>
        protected Operand RecordWarning(Operand operand, uint code, int select = 1, string msg = null, params string[] tokens)
        {
            // A warning neither marks the operand nor checks whether it is already faulty, so it
            // is recorded every time.
            RecordWarning(operand.Location, code, select, msg, tokens);
            return operand;
        }

        /// <summary>
        /// 型解析中にエラーが発生しているか確認する
        /// </summary>
        /// <param name="operand"></param>
        /// <returns>true - エラーが含まれている</returns>
        public bool IsError(Operand operand)
        {
            return IsErrorType(operand.Type);
        }
        /// <summary>
        /// 型解析中にエラーが発生しているか確認する
        /// エラーに入っているかを判定する
        /// </summary>
        /// <param name="types"></param>
        /// <returns>true - エラーが含まれている</returns>
        public bool IsErrorType(params DataType[] types)
        {
            return IsType(DataType.TypeID.ERROR, types);
        }

        /// <summary>
        /// 型がtypetypes に入っているかを判定する
        /// </summary>
        /// <param name="types"></param>
        /// <returns>true - エラーが含まれている</returns>
        public bool IsType(DataType.TypeID check, params DataType[] types)
        {
            // Null entries are skipped, and an empty list gives false.
            foreach (DataType type in types)
            {
                if (type != null && type.Type == check)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// エラーチェック
        ///
        /// 指定したエラーを期待したエラーか判定する。
        ///
        /// result: string
        /// errorNo : 数値
        /// 
        /// return : true  errorNoはresultが示すエラーの場合
        ///        : false errorNoはresultが示すエラーでない場合
        /// </summary>
        public bool checkErrorCode(Mileria.GXW3.Domain.Managed.Lang.Checker.Result result, uint errorCode)
        {
            // The expected number is encoded with this instance's module and category before
            // comparing, so a result from another module never matches.
            return result.ErrorCode.Encode() == EncodeError(errorCode);
        }
    }
}
