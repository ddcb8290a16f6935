using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// 関数データベース
    /// </summary>
    public abstract class AbstractFunctionDatabase
    {
        /// <summary>
        /// 定義情報を取得する
        /// </summary>
        /// <param name="dataName">データ名</param>
        /// <param name="szRootName">ルートパス</param>
        /// <returns>定義情報</returns>
        public abstract FunctionDef GetDef(string dataName, string szRootName);
        /// <summary>
        /// 実引数に文字列データを使用する定義情報を取得する
        /// </summary>
        /// <param name="dataName">データ名</param>
        /// <param name="szRootName">ルートパス</param>
        /// <returns>定義情報</returns>
        public abstract Ladder.CircuitModel.Grid.FunctionDef GetDefStringArg(string dataName, string szRootName);
        /// <summary>
        /// 定義情報のIDを取得する。
        /// </summary>
        /// <param name="id">配置ID</param>
        /// <returns>定義情報ID</returns>
        public abstract Id HeaderId(Id id);
        /// <summary>
        /// ブラックボックスの定義を登録する。
        /// </summary>
        /// <param name="functionDef">定義情報</param>
        /// <returns>定義情報のID</returns>
        public abstract Id AddDef(FunctionDef functionDef);
        /// <summary>
        /// ブラックボックスの定義を削除する。
        /// </summary>
        /// <param name="dataName">データ名</param>
        public abstract void RemoveDef(string dataName);
        /// <summary>
        /// リセット
        /// </summary>
        public abstract void Reset();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected AbstractFunctionDatabase()
        {

        }
    }
}
