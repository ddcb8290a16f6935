/*
 * Holds the SFC editor's front-end error and warning codes, most produced by Encode with the
 * SfcEditor module and the LadderEditorFrontEnd subcategory, which is the subcategory the ladder
 * front end also uses. An SFC code and a ladder front-end code with the same type and number
 * therefore differ only in the module passed. Two codes bypass Encode:
 * SfcErrorInvalidDeviceOrLabel is built from exactly the inputs CheckerErrorCode.Encode uses for
 * CheckerErrorCode.ArgTypeErr (error 87). SfcErrorOutOfDeviceRange uses HwDepend timing, the
 * AllEditor module and the CommonLabelDatabase subcategory. Warnings here take numbers from the
 * same range as errors.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
	/// <summary>
	/// SFC 前段エラーコード
	/// </summary>
	public class SfcFrontEndErrorCode : FrontEndErrorCode
	{
		/// <summary>「初期ステップが見つかりません。」</summary>
		public static uint SfcErrorNoInitialStepFound = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 1);
		/// <summary>「選択分岐左端に連なるトランジションが欠落しています。」</summary>
		public static uint SfcErrorSelLegMustEndWithStepOrJump = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 2);
		/// <summary>「これ以上のステップ分岐接続はできません。」</summary>
		public static uint SfcErrorUnsupportedStepBranchConnection = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 5);
		/// <summary>「ステップ：{0} から遷移命令が続いていないのでブロック転送命令は許可されていません」</summary>
		public static uint SfcErrorStepPropertyBCAtEndOfSimLeg = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 19);
		/// <summary>「SFCの有効な命令が含まれていません」</summary>
		public static uint SfcErrorWorksheetIsEmpty = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 20);
		/// <summary>「ステップ：{0} がSFC中に存在しません」</summary>
		public static uint SfcErrorResetTargetStepNotFound = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 23);
		/// <summary>操作ステップに自ステップが与えられています。</summary>
		public static uint SfcErrorResetStepWithSelfStep = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 96);
		/// <summary>ジャンプの着地点がジャンプ・SET・リセットステップと同じステップになっています。</summary>
		public static uint SfcErrorJumpToSameStep = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 97);
		/// <summary>リセットステップにおいて、ホールドステップが下２マスに含まれていないと警告する</summary>
		public static uint SfcWarningResetStepWithoutHoldStep = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Warning, 98);
		/// <summary>ブロック転送のブロック開始ステップが初期ステップ</summary>
		public static uint SfcErrorBlockStartStepAndInitial = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 99);
		/// <summary>ブロック転送のブロック間移動指定が存在しないステップ指定または親ブロック以外のステップ指定</summary>
		public static uint SfcErrorBlockToStartInvalid = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 100);
		/// <summary>ブロック転送のブロック間移動指定がBlockx転送元のステップと同じ ＋ この場合、ブロック転送のブロック間移動指定設備はブロック開始ステップ or ブロック終了ステップと同じ指定で、ブロック取り消し時は、Step1を転送すればよいので、OKにしましょう。</summary>
		public static uint SfcErrorBlockToStartSameAsSourceBlock = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 101);
		/// <summary>SFC中のステップ名が不正である</summary>
		public static uint SfcErrorStepNameInvalid = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 102);
		/// <summary>SFC中のステップ名が重複している</summary>
		public static uint SfcErrorStepNameDuplicated = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 103);
		/// <summary>SFC中のステップで０〜３９９９により割り当てられるデバイスが重複している</summary>
		public static uint SfcErrorStepDeviceDuplicated = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 104);
		/// <summary>SFC中のトランジションで０〜３９９９により割り当てられるデバイスが重複している</summary>
		public static uint SfcErrorTransitionDeviceDuplicated = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 105);
		/// <summary>SFC中の条件式記述モードのトランジションに異常がある</summary>
		public static uint SfcErrorCodedTransition = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 106);
		/// <summary>最初のステップから未接続な要素は無視する</summary>
		public static uint SfcErrorUnconnectedElementsAreIgnored = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 107);
		/// <summary>初期ステップの数は５２以下</summary>
		public static uint SfcErrorInitialStepsUpperBound = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 108);
		/// <summary>操作ステップに非実行式ステップが与えられています。</summary>
		public static uint SfcWarningUnnecessaryStepPropertyTarget = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Warning, 109);
		/// <summary>「アクション実行条件式欄が空白、またはラベル参照中のアクションが未定義です。」</summary>
		public static uint SfcErrorNoActionBodyOrUsingUndefinedLabel = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 112);
		/// <summary>「遷移条件式欄が空白、またはラベル参照中のトランジションが未定義です。」</summary>
		public static uint SfcErrorNoTransitionBodyOrUsingUndefinedLabel = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 113);
		/// <summary>不正なアクション名</summary>
		public static uint SfcErrorIllegalActionName = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 114);
		/// <summary>不正なトランジション名</summary>
		public static uint SfcErrorIllegalTransitionName = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 115);
		/// <summary>分岐本数の上限を超えている</summary>
		public static uint SfcErrorMaxNoOfBranches = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 116);
		/// <summary>「有効なデバイスまたはラベルを入力してください。」</summary>
		public static uint SfcErrorInvalidDeviceOrLabel = ErrorCode.Encode(ErrorCode.FuncDef.Trans, ErrorCode.TimingDef.LangDepend, ErrorCode.ModuleDef.Common, ErrorCode.ErrorTypeDef.Error, ErrorCode.SubCategoryDef.CommonChecker, 87);
		/// <summary>"デバイスが有効範囲内にありません。"</summary>
		public static uint SfcErrorOutOfDeviceRange = ErrorCode.Encode(ErrorCode.FuncDef.Trans, ErrorCode.TimingDef.HwDepend, ErrorCode.ModuleDef.AllEditor, ErrorCode.ErrorTypeDef.Error, ErrorCode.SubCategoryDef.CommonLabelDatabase, 111);

		/// <summary>「ジャンプの着地点が選択分岐の外にあります。」</summary>
		public static uint SfcErrorJumpToOutsideOfBranchLeg = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 6);
		/// <summary>「ジャンプの着地点が選択分岐の内部にあります。」</summary>
		public static uint SfcErrorJumpToInsideOfBranchLeg = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 7);
		/// <summary>「ジャンプの着地点が選択分岐をまたいでいます。」</summary>
		public static uint SfcErrorJumpToAnotherBranchLeg = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 8);
		/// <summary>ステップの個数が範囲外である</summary>
		public static uint SfcErrorOverStepNum = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 117);
		/// <summary>トランジションの個数が範囲外である</summary>
		public static uint SfcErrorOverTransitionNum = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 118);
		/// <summary>"初期ステップが不正なデバイスを使用しています。"</summary>
		public static uint SfcErrorInitialStepUsesInvalidDevice = (uint)SfcFrontEndErrorCode.Encode(ErrorCode.ErrorTypeDef.Error, 119);

		/// <summary>
		/// エラー番号からエラーコードを生成する。
		/// </summary>
		/// <param name="errorType"></param>
		/// <param name="errorNumber"></param>
		/// <returns></returns>
		public static new uint Encode(ErrorCode.ErrorTypeDef errorType, uint errorNumber)
		{
			// Forwards to FrontEndErrorCode.Encode with the SfcEditor module and
			// LadderEditorFrontEnd subcategory, leaving type and number as given. Errors built
			// through here use 1, 2, 5 to 8, 19, 20, 23, 96, 97, 99 to 108 and 112 to 119.
			// Warnings use 98 and 109. A new code must pick a type and number pair not yet in that
			// set.
			return FrontEndErrorCode.Encode(ErrorCode.ModuleDef.SfcEditor, errorType, ErrorCode.SubCategoryDef.LadderEditorFrontEnd, errorNumber);
		}
	}
}
