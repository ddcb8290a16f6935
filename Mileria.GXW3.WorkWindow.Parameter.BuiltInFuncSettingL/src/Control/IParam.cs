using System.Collections.ObjectModel;
using Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Model;

namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInFuncSettingL.Control
{
	/// <summary>
	/// パラメータ設定値の管理を行う
	/// </summary>
	/// <remarks>
	/// パラメータを管理する
	/// </remarks>
	public interface IParam
	{
		/// <summary>
		/// パラメータ変更通知イベント
		/// </summary>
		/// <remarks>
		/// パラメータが変更された時にこのイベントを発生させる
		/// </remarks>
		event System.EventHandler<ParamChangedArgs> ParamChanged;

		/// <summary>
		/// コントロールへパラメータ設定値を書き込む
		/// </summary>
		/// <param name="targetIDName">対象パラメータ名</param>
		/// <param name="value">変更後アイテム名称</param>
		/// <returns>ErrorID</returns>
		/// <remarks>
		/// <para>指定されたパラメータに指定した値を書き込む</para>
		/// <para>戻り値はErrorIDを参照</para>
		/// </remarks>
		ErrorID ParamChangeRequest(string targetIDName, int value);

		/// <summary>
		/// 設定値を変更する
		/// </summary>
		/// <param name="targetIDName">対象パラメータ名</param>
		/// <param name="value">変更後アイテム名称</param>
		/// <remarks>
		/// 指定されたパラメータに指定した値を設定する
		/// </remarks>
		void SetParam(string targetIDName, int value);

		/// <summary>
		/// 全パラメータを指定の値に強制変更する
		/// </summary>
		/// <param name="allParamDic">変更対象の全パラメータ情報 Key：パラメータ名 Value:書き込む値</param>
		/// <returns>エラーの起こっているファンクション名のリスト</returns>
		/// <remarks>
		/// 指定された値に強制的に書き込む
		/// </remarks>
		System.Collections.ObjectModel.ReadOnlyCollection<string> SetAllParamInit(System.Collections.Generic.Dictionary<string, int> allParamDic);

		/// <summary>
		/// 指定した対象のパラメータを取得する
		/// </summary>
		/// <param name="targetIDName">対象パラメータ名</param>
		/// <returns>対象パラメータ情報</returns>
		/// <remarks>
		/// 指定された対象パラメータ名のパラメータを返す
		/// </remarks>
		ParamBase GetParam(string targetIDName);

		/// <summary>
		/// 全パラメータ情報を取得する
		/// </summary>
		/// <returns>全パラメータ情報の一覧</returns>
		/// <remarks>
		/// 組込機能設定保持部が所持している全てのパラメータ情報を返す
		/// </remarks>
		System.Collections.ObjectModel.ReadOnlyCollection<ParamBase> GetAllParam();

		/// <summary>
		/// パラメータをデフォルト値に戻す
		/// </summary>
		/// <param name="target">変更の対象となるファンクション名</param>
		/// <remarks>
		/// 指定されたファンクションのパラメータをデフォルト値に戻す
		/// </remarks>
		void ParamDefault(string target);

		/// <summary>
		/// パラメータのうち、相関チェックを行わなければならないものをチェックし、選択されている値にエラーがある場合は
		/// その先頭に該当する項目名とエラーを返す。エラーがない場合は空の項目名とNoErrorを返す
		/// </summary>
		/// <param name="target">チェック対象となるファンクション名</param>
		/// <returns>検査結果</returns>
		/// <remarks>
		/// 指定されたファンクションのパラメータ相関チェックを行う
		/// </remarks>
		CheckResultData ParamCheck(string target);

		/// <summary>
		/// 現在の設定値を組込機能設定保存部のパラメータに書き込む
		/// </summary>
		/// <param name="target">対象ファンクション名</param>
		/// <remarks>
		/// 指定されたファンクションのパラメータの現在の設定値を組込機能設定保存部に書き込む
		/// </remarks>
		void ParamEndSetting(string target);

		/// <summary>
		/// 組込機能設定を開始した時の状態に戻す
		/// </summary>
		/// <param name="target">対象ファンクション名</param>
		/// <remarks>
		/// 指定されたファンクションのパラメータを、設定を開始した時の設定値に戻す
		/// </remarks>
		void ParamCancel(string target);

		/// <summary>
		/// 組込機能設定保持部のパラメータ設定値のスナップショットを作成する
		/// </summary>
		/// <param name="target">対象ファンクション名</param>
		/// <remarks>
		/// 指定されたファンクションのパラメータ設定値のスナップショットを作成する
		/// </remarks>
		void DataSnapShotRequest(string target);

		/// <summary>
		/// 指定のファンクションがエラー状態にあるかどうかを返す
		/// </summary>
		/// <param name="target">ファンクション名</param>
		/// <returns>エラーの場合trueを返す</returns>
		/// <remarks>
		/// target(AXIS1～CH2)が不正な値の場合は例外
		/// </remarks>
		bool GetFuncError(string target);
	}

}
