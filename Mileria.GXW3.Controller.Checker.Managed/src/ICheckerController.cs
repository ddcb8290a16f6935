using System;

namespace Mileria.GXW3.Controller.Checker.Managed
{
	/// <summary>
	/// チェッカーとして使用するインタフェース
	/// （管理部⇔電卓間のインタフェース）
	/// </summary>
	public interface ICheckerController : Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
	{
		/// <summary>
		/// 機器チェック
		/// </summary>
		/// <param name="cpu">CPU種別</param>
		/// <param name="dev">機器</param>
		/// <param name="res">チェック結果</param>
		void DeviceCheck(
			int cpu,
			string dev,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults res
		);

		/// <summary>
		/// 機器チェック
		/// </summary>
		/// <param name="cpu">CPU種別</param>
		/// <param name="dev">機器</param>
		/// <param name="bSafety">安全</param>
		/// <param name="res">チェック結果</param>
		void DeviceCheck(
			int cpu,
			string dev,
			bool bSafety,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults res
		);

		/// <summary>
		/// SFC機器チェック
		/// </summary>
		/// <param name="itemId">デバイスのunitDevID</param>
		/// <param name="dev">機器</param>
		/// <param name="res">チェック結果</param>
		void SfcDeviceCheck(
			uint itemId,
			string dev,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults res
		);

		/// <summary>
		/// 命令チェック
		/// </summary>
		/// <param name="cpu">CPU種別</param>
		/// <param name="dev">機器</param>
		/// <param name="kind">機器種別</param>
		/// <param name="res">チェック結果</param>
		void InstructionCheck(
			int cpu,
			string dev,
			out int kind,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults res
		);

		/// <summary>
		/// MELSAP-L命令チェック
		/// </summary>
		/// <param name="melsapLInstruction">チェックする命令</param>
		/// <param name="action">動作の指定 (0:ラベル使用可能命令のチェック、1:ラベル使用禁止命令のチェック)</param>
		/// <param name="errorOffset">エラー命令のポジション</param>
		/// <param name="errorLength">エラー命令の長さ</param>
		/// <returns>戻り値は0:エラー無し、1:エラー有り</returns>
		int MelsapLInstructionCheck(
			string melsapLInstruction,
			bool action,
			out ushort errorOffset,
			out ushort errorLength
		);

        /// <summary>
        /// Same check as the two-argument overload, with bSafety selecting the safety variant as in
        /// DeviceCheck.
        /// </summary>
        void InstructionCheck(
            int cpu,
            string dev,
            bool bSafety,
            out int kind,
            out Mileria.GXW3.Controller.Checker.Managed.CheckResults res
        );

		/// <summary>
		/// Variant that takes a function mode as an int instead of the safety flag; the overloads
		/// differ only by the type of the third argument.
		/// </summary>
		void InstructionCheck(
			int cpu,
			string dev,
			int intFunctionMode,
			out int kind,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults res
		);
		/// <summary>
		/// 禁止語句チェック
		/// </summary>
		/// <param name="iCpuType">CPU種別</param>
		/// <param name="iKeywordType">禁止語句タイプ(Active:0, Passive:1)</param>
		/// <param name="iProhibitionType">禁止語句種別</param>
		/// <param name="uiElementType">要素種別</param>
		/// <param name="szTarget">チェック対象</param>
		/// <param name="cCheckResults">チェック結果</param>
		void KeywordCheck(
			int iCpuType,
			int iKeywordType,
			int iProhibitionType,
			uint uiElementType,
			string szTarget,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults cCheckResults
		);

		/// <summary>
		/// データ名チェック
		/// </summary>
		/// <param name="dataName">チェックするデータの名前</param>
		/// <param name="rootName">チェック対象のルート名</param>
		/// <param name="elementType">チェック対象の要素種別</param>
		/// <param name="cpuTypeId">チェック対象の要素のCPU種別</param>
		/// <param name="result">チェック結果</param>
		void CheckDataName(
			string dataName,
			string rootName,
			uint elementType,
			int cpuTypeId,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// 本体チェック
		/// </summary>
		/// <param name="dataName">チェックするデータの名前</param>
		/// <param name="targetElementId">チェック対象のルート要素ID</param>
		/// <param name="cpu">チェック対象の要素のCPU種別</param>
		/// <param name="result">チェック結果</param>
		void CheckBodyName(
			string dataName,
			ulong targetElementId,
			int cpu,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// 索引IST チェック
		/// </summary>
		/// <param name="dataName">チェックするデータの名前</param>
		/// <param name="cpu">チェック対象の要素のCPU種別</param>
		/// <param name="result">チェック結果</param>
		void CheckIstName(
			string dataName,
			int cpu,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// ユーザフォルダ チェック
		/// </summary>
		/// <param name="dataName">チェックするデータの名前</param>
		/// <param name="targetElementId">チェック対象のルート要素ID</param>
		/// <param name="cpu">チェック対象の要素のCPU種別</param>
		/// <param name="result">チェック結果</param>
		void CheckUserFolderName(
			string dataName,
			ulong targetElementId,
			int cpu,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// 名前重複チェック
		/// </summary>
		/// <param name="dataName">チェックするデータの名前</param>
		/// <param name="rootName">リストボックス上にあるルート名（制御データ名）</param>
		/// <param name="elementType">チェック対象の要素種別</param>
		/// <param name="result">チェック結果</param>
		void CheckDuplicateDataName(
			string dataName,
			string rootName,
			uint elementType,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// 名前文字数チェック
		/// </summary>
		/// <param name="dataName">チェックするデータの名前</param>
		/// <param name="elementType">チェック対象の要素種別</param>
		/// <param name="cpuTypeId">チェック対象の要素のCPU種別</param>
		/// <param name="result">チェック結果</param>
		void CheckDataNameLength(
			string dataName,
			uint elementType,
			int cpuTypeId,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// 動作確認用PCのチェック.
		/// </summary>
		/// <param name="pcSeries">動作確認用PCの情報</param>
		/// <param name="result">チェック結果</param>
		void CheckPCSeries(
			int pcSeries,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// 動作確認用PCの機種変更チェック.
		/// </summary>
		/// <param name="bfPcSeries">機種変更前のCPUシリーズ</param>
		/// <param name="afPcSeries">機種変更後のCPUシリーズ</param>
		/// <param name="result">チェック結果</param>
		void CanChangePlcTypePCSeries(
			int bfPcSeries,
			int afPcSeries,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// データ名の使用禁止文字チェック
		/// </summary>
		/// <param name="iCpuType">チェック対象の要素のCPU種別</param>
		/// <param name="uiElementType">チェック対象の要素種別</param>
		/// <param name="dataName">チェックするデータの名前</param>
		/// <param name="result">チェック結果</param>
		void CheckDataNameInvalidChar(
			int iCpuType,
			uint uiElementType,
			string dataName,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// 作成可能数チェック
		/// </summary>
		/// <param name="cpu">CPU種別</param>
		/// <param name="elementType">チェック対象の要素種別</param>
		/// <param name="appendCount">変更後の数</param>
		/// <param name="targetElementId">自プログラムID(inclデフォルトプログラムID)</param>
		/// <param name="includeDescendants">孫以下の要素を対象とするならtrue。対象としないならfalse。</param>
		/// <param name="result">チェック結果</param>
		void CanCreateData(
			int cpu,
			uint elementType,
			int appendCount,
			ulong targetElementId,
			bool includeDescendants,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// 固定周期関連のデータシリーズ作成可能数のチェック
		/// </summary>
		/// <param name="appendCount">変更後の数</param>
		/// <param name="result">チェック結果</param>
		void CanCreateFixedScanData(
			int appendCount,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);
		
		/// <summary>
		/// ラベル名チェック
		/// </summary>
		/// <param name="szLabelName">チェックするラベル名</param>
		/// <returns>チェック結果</returns>
		bool CheckLabelName(
			string szLabelName
		);
		/// <summary>
		/// ラベル名チェック
		/// </summary>
		/// <param name="szLabelName">チェックするラベル名</param>
		/// <param name="res">チェック結果詳細</param>
		/// <returns>チェック結果</returns>
		bool CheckLabelName(
			string szLabelName,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults res
			);

		/// <summary>
		/// ラベルの戻り値データタイプチェック
		/// </summary>
		/// <param name="dataType">データ型を表す文字列</param>
		/// <param name="resultType">有効なデータ型であった場合、戻り値。エラーのときはRESULTDATATYPE_NONE。</param>
		/// <param name="relatedLabelID">問題がなければデータ型を表すラベルID、データ型を表す文字列が"ラベル名. "であって該当するラベルがなければLBL_INVALID_GLOBALLABEL_ID、それ以外は定数地</param>
		/// <param name="fatalError">エラーが見つかり、処理を止める必要があるなら true、修正作業に入ったほうが良いなら相互に排他的で、エラーがなければどちらも false</param>
		/// <returns>結果</returns>
		bool CheckFunReturnDataTypeString(
			int cpuTypeId,
			string dataType,
			out ulong resultType,
			out ulong relatedLabelID,
			out bool fatalError
		);
		


		/// <summary>
		/// ラベルの戻り値データタイプの文字数チェック
		/// </summary>
		/// <param name="dataType">データ型を表す文字列</param>
		/// <param name="charCnt">文字数</param>
		/// <param name="fatalError">文字数エラー</param>
		bool CheckFunReturnDataTypeStringIndexes(
			string dataType,
			out long charCnt,
			out bool fatalError
		);


		/// <summary>
		/// 各要素の作成可能数結果取得
		/// </summary>
		/// <param name="cpuType">取得対象の要素のCPU種別</param>
		/// <param name="elementType">取得対象の要素種別</param>
		/// <param name="maxDataCount">取得対象の要素の作成可能な数</param>
		void GetCreatableCount(
			int cpuType,
			uint elementType,
			out int maxDataCount
		);


		/// <summary>
		/// 各要素の作成数取得
		/// </summary>
		/// <param name="elementType">取得対象の要素種別</param>
		/// <param name="targetElementId">取得対象のルート要素のエレメントID(要素がルート要素(プログラム等)の場合は0)</param>
		/// <param name="includeDescendants">孫以下の要素を対象とするならtrue。対象としないならfalse。</param>
		/// <param name="createdCount">取得対象の要素の作成された数</param>
		void GetCreatedCount(
			uint elementType,
			ulong targetElementId,
			bool includeDescendants,
			out int createdCount
		);

		/// <summary>
		/// エラーメッセージ取得
		/// </summary>
		/// <param name="resourceId">リソースID</param>
		/// <param name="errorMessage">エラーメッセージ文字列</param>
		void GetErrorMessage(
			int resourceId,
			out string errorMessage
		);
		/// <summary>
		/// 簡易一軸パラメータチェック
		/// </summary>
		/// <param name="llUnitInstID">チェック対象パラメータ結果のあるユニットを指す仮想化ユニットインスタンスID</param>
		/// <param name="dwNodeID">パラメータが格納旗同様のノードID</param>
		/// <param name="CheckResult">エラーチェック情報(ST_PARAM_CHECKRESULT)</param>
		void CheckSimpleParameter(
			Int64 llUnitInstID,
			uint dwNodeID,
			[System.Runtime.InteropServices.Out()]
			out Mileria.GXW3.Controller.Checker.Managed.CheckResultsParam CheckResult
		);
		/// <summary>
		/// 簡易一軸パラメータチェック(機能選択)
		/// </summary>
		/// <param name="llUnitInstID">チェック対象パラメータ結果のあるユニットを指す仮想化ユニットインスタンスID</param>
		/// <param name="dwNodeID">パラメータが格納旗同様のノードID</param>
		/// <param name="dwValueIndex">機能選択のフィールドに格納されているvalueIndex</param>
		/// <param name="CheckResult">エラーチェック情報(ST_PARAM_CHECKRESULT)</param>
		void CheckSimpleParameterFXV(
			Int64 llUnitInstID,
			uint dwNodeID,
			uint dwValueIndex,
			[System.Runtime.InteropServices.Out()]
			out Mileria.GXW3.Controller.Checker.Managed.CheckResultsParam CheckResult
		);
		/// <summary>
		/// 簡易一軸パラメータチェック(力制御)
		/// </summary>
		void CheckSimpleParameterForce(
			Int64 llUnitInstID,
			uint dwNodeID,
			[System.Runtime.InteropServices.Out()]
			out Mileria.GXW3.Controller.Checker.Managed.CheckResultsParam CheckResult
		);
		/// <summary>
		/// 多機能入力パラメータチェック
		/// </summary>
		/// <param name="llUnitInstID">チェック対象パラメータの更新ユニットの仮想化ユニットインスタンスID</param>
		/// <param name="dwNodeID">パラメータが格納されるノードID</param>
		/// <param name="CheckResult">エラーチェック情報(ST_PARAM_CHECKRESULT)</param>
		void CheckMultipleParameter(
			Int64 llUnitInstID,
			uint dwNodeID,
			[System.Runtime.InteropServices.Out()]
			out Mileria.GXW3.Controller.Checker.Managed.CheckResultsParam CheckResult
		);

		/// <summary>
		/// The result list is passed by ref, so the callee may add to it or replace the caller's
		/// list; bInput tells input from output parameters.
		/// </summary>
		void CheckMultipleIntelliParameter(
			UInt64 ullUnitInstID,
			string szLabelString,
			System.Collections.Generic.List<ST_INTELLIPARAM_CHECK> stIntelliParamCheckList,
			ref System.Collections.Generic.List<ST_INTELLIPARAM_CHECK> stIntelliParamCheckResult,
			bool bInput
		);

		/// <summary>
		/// Turns an iErrorCode taken from ST_PARAM_CHECKRESULT into its message text.
		/// </summary>
		void GetParamErrMessage(
			int iErrCode,
			out string szMessage
		);

		/// <summary>
		/// 機能部品選択チェック
		/// </summary>
		/// <param name="ullElementId">elementId</param>
		/// <param name="iRefreshMode">更新モード</param>
		/// <param name="stTargetParam">更新対象</param>
		/// <param name="stResultParam">結果情報</param>
		void CheckIntelliSelectPart 
		(
			UInt64 ullElementId,
			int iRefreshMode,
			System.Collections.Generic.List<ST_INTELLIPARAM_CHECK> stTargetParam,
			out System.Collections.Generic.List<ST_INTELLIPARAM_CHECK> stResultParam
		);

		/// <summary>
		/// ASリンク転送設定パラメータチェック
		/// </summary>
		/// <param name="ullElementId">IstID</param>
		/// <param name="stResultParam">結果リスト</param>
		void CheckASLinkTransPointsFXV
		(
			UInt64 ullElementId,
			out System.Collections.Generic.List<ST_INTELLIPARAM_CHECK> stResultParam
		);

		/// <summary>
		/// IntelliIQPart入力パラメータチェック
		/// </summary>
		/// <param name="szProfilePath">参照するプロファイル</param>
		/// <param name="stTargetParam">チェック対象</param>
		/// <param name="resOut">結果情報</param>
		void CheckIntelliOneUnitForIQ
		(
			UInt64 lpcTargetElementID,
			string szProfilePath,
			System.Collections.Generic.List<ST_INTELLIPARAM_CHECK> stTargetParam,
			out CheckResults resOut
		);

		//パラメータ設定ツール連携データ受信機能
		/// <summary>
		/// モーションを使用するユニットから転送設定の有効確認を取る
		/// </summary>
		/// <param name="elementID">モーションが稼働しているIST領域の要素ID</param>
		/// <param name="bSystemMounting">システム構成で実装が必要なときはtrue</param>
		bool IsEnableLinkTransferSetting(
			UInt64 elementID,
			bool bSystemMounting
			);

		/// <summary>
		/// モーションを使用するユニットから転送設定があるプロジェクトか確認を取る
		/// </summary>
		/// <param name="szrootName">IST領域のルート名(フォルダ除く)</param>
		bool IsExistLinkTransferSetting(
			string szrootName
			);

		/// <summary>
		/// パラメータ状態がパラメータ状態の適用が可能かどうかのチェック
		/// </summary>
		/// <param name="elementID">IST領域の要素ID</param>
		bool CheckCanApplyEditingParameterState(
			long elementID
		);

		/// <summary>
		/// パラメータ状態がパラメータ状態の破棄が可能かどうかのチェック
		/// </summary>
		/// <param name="elementID">IST領域の要素ID</param>
		bool CheckCanDiscardParameterState(
			long elementID
		);

		/// <summary>
		/// ネットワーク情報チェック
		/// </summary>
		/// <param name="CheckResult">エラーチェック情報(ST_PARAM_CHECKRESULT)</param>
		/// <param name="szCreateUnitKind">作成するユニットの種類</param>
		void CheckNetworkUnitMaxCount(
			out CheckResultsParam	CheckResult,
			string szCreateUnitKind);

		/// <summary>
		/// stResult is passed by ref, so whatever the caller has set in it beforehand is seen by
		/// the check; call Init first to start clean.
		/// </summary>
		void CheckParameterMotionSystem(System.Collections.Generic.List<ST_CHECK_DATA_MANAGE> lstCheckValuedata, string szDeclName, ref ST_RESULT_DATA stResult);

		/// <summary>
		/// Reads and writes the same ST_RESULT_DATA by ref; it takes no input data, so it relies on
		/// data supplied earlier through SetParamAxisCheckData.
		/// </summary>
		void CheckParameterAxisData(ref ST_RESULT_DATA stResult);

		/// <summary>
		/// Stores the rows to check ahead of time; call it before CheckParameterAxisData or
		/// CheckParameterAxisGroup so they have data to work on.
		/// </summary>
		void SetParamAxisCheckData(System.Collections.Generic.List<ST_CHECK_DATA_MANAGE> lstCheckValuedata, string szDeclName, string szPluginName, string szDataName, bool bCheckEditOnly);

		/// <summary>
		/// Like CheckParameterAxisData, this takes only the result record and works on data set
		/// earlier.
		/// </summary>
		void CheckParameterAxisGroup(ref ST_RESULT_DATA stResult);

		/// <summary>
		/// 書込みチェック（ラベル、コード）
		/// </summary>
		/// <param name="uiCheckParam">チェックパラメータ</param>
		/// <param name="bErrorDetection">エラー有無</param>
		/// <returns>チェック結果(エラーがあった場合はfalse)</returns>
		bool PrepareWriteCheck(
			uint uiCheckParam,
			out bool bErrorDetection
		);
		/// <summary>
		/// Global領域追跡エリアのサイズチェック
		/// </summary>
		/// <param name="ulTrackingSize">追跡エリアサイズ</param>
		/// <param name="result">チェック結果</param>
		void CheckGlobalLabelTrackingAreaSize(
			ref uint ulTrackingSize,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// Local領域追跡エリアのサイズチェック
		/// </summary>
		/// <param name="ulTrackingSize">追跡エリアサイズ</param>
		/// <param name="result">チェック結果</param>
		void CheckLocalLabelTrackingAreaSize(
			ref uint ulTrackingSize,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// ラベル変数(Local領域/デバイス)追跡エリアのサイズチェック
		/// </summary>
		/// <param name="ulTrackingSize">追跡エリアサイズ</param>
		/// <param name="result">チェック結果</param>
		void CheckLocalDeviceTrackingAreaSize(
			ref uint ulTrackingSize,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// ラベル変数Ex(Unit Label)追跡エリアのサイズチェック
		/// </summary>
		/// <param name="ulTrackingSize">追跡エリアサイズ</param>
		/// <param name="result">チェック結果</param>
		void CheckUnitLabelExTrackingAreaSize(
			ref uint ulTrackingSize,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);

		/// <summary>
		/// Full iQ-Fともに対応している機種の使用禁止ステータスチェック
		/// </summary>
		void SetTableStatus();

		/// <summary>
		/// Full iQ-Fともに対応している機種の使用禁止ステータスチェック
		/// </summary>
		void ResetTableStatus();

		/// <summary>
		/// タグ型FBローカルラベルの使用チェック
		/// </summary>
		/// <returns>タグ型FBローカルラベルが存在する場合true</returns>
		bool ExistsTagFbGlobalLabel();

		/// <summary>
		/// 指定したタグ型データを子孫に持つ構造体が存在するかどうかのチェック
		/// </summary>
		/// <param name="tagData">タグ型データ名</param>
		/// <returns>構造体が存在する場合true</returns>
		bool ExistsTagDataStructure(string tagData);

		/// <summary>
		/// 指定したラベルタイプがタグ型FBローカルラベルラベルに
		/// 登録可能かどうかのチェック
		/// </summary>
		/// <param name="tagType">FBローカルラベル型名(Full名)</param>
		/// <returns>登録可能な場合true</returns>
		bool CanRegisterTagFbRefLabel(string tagType);

		/// <summary>
		/// ローカルラベルがタグ型FBローカルラベルかどうかの判定
		/// ※判定するラベルがグローバルラベルかローカルラベルかどうかの
		/// 　判定はしない
		/// </summary>
		/// <param name="targetElementId">ローカルラベル所属POUのエレメントID</param>
		/// <param name="lRowNo">ローカルラベルのRowNo</param>
		bool IsTagFbRefLabel(UInt64 targetElementId, Int64 lRowNo);

		/// <summary>
		/// 指定したラベル名がタグ型FBローカルラベルかどうかの判定
		/// ※判定するラベルがグローバルラベルかローカルラベルかどうかの
		/// 　判定はしない
		/// </summary>
		/// <param name="labelName">ラベル名(FBインスタンス名) </param>
		bool IsTagFbRefLabelName(string labelName);

		/// <summary>
		/// ユニット構成情報の整合性チェック
		/// </summary>
		bool CheckUnitConfig();

		/// <summary>
		/// データダイアグラム領域への要素の作成が可能かどうかのチェック
		/// </summary>
		/// <param name="appendCount">追加する要素数</param>
		/// <param name="targetElementId">IST 領域のエレメントID</param>
		/// <param name="result">チェック結果を格納した CheckResults オブジェクト</param>
		void CanCreateDataDiagramIST(
			int appendCount,
			UInt64 targetElementId,
			out Mileria.GXW3.Controller.Checker.Managed.CheckResults result
		);
	}

	/// <summary>
	/// One cell of parameter input handed to the motion and axis checks: its row, column, text
	/// value and part selection path.
	/// </summary>
	public struct ST_CHECK_DATA_MANAGE
	{
		public UInt64 dwRowNo;					//行数
		public UInt64 dwColNo;					//列数
		public string szValue;					//データ値
		public string szPath;					//パラメータ部品選択のパス
	}

	/// <summary>
	/// Carries one intelligent unit parameter both into a check and back out of it; szErrorMes
	/// holds the outcome on the way back.
	/// </summary>
	public struct ST_INTELLIPARAM_CHECK
	{
		public UInt32 dwItemID;					//アイテムID
		public string szErrorMes;				//エラーメッセージ
		public string szPartLabel;				//部品ラベル
		public string szLabelName;				//ラベル名
		public Int32 iDataIndexX;				//各データ
		public Int32 iDataIndexY;				//各データy
		public string szDataValue;				//データ値
		public Int32 iDataSize;					//データ領域
		/// <summary>
		/// Lists are reference types, so a default instance has both as null; they must be created
		/// before items are added.
		/// </summary>
		public System.Collections.Generic.List<string> szMaxValueList;	//最大値リスト
		public System.Collections.Generic.List<string> szMinValueList;	//最小値リスト
	}
}
