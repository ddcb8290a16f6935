/*
 * Gives fixed numeric IDs of type GXW3StringID, from the referenced string-table library, to named
 * constants used by the device/label batch registration dialog, its confirmation dialog and the
 * scan-time measurement dialog, along with their error, warning and completion messages. Each
 * constant is an integer literal cast to GXW3StringID. The trailing comment records the text the
 * ID is expected to stand for, while the code itself carries only the number. The values are
 * grouped by range: 1000001 for the error title, 2000xxx for labels, column headers and choices,
 * and 3000xxx for messages. Nothing is computed or stored, so callers only read these constants.
 */
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest
{
	/// <summary>
	/// GXW3StringID must be an enum type, because C# allows const fields only of built-in or enum
	/// types. Const values are copied into each call site when it is compiled, so a changed number
	/// takes effect only where the code that uses it is rebuilt. All the IDs declared here are
	/// distinct from one another.
	/// </summary>
	internal class StringID
	{
		//**********************************タイトル*************************
		public const GXW3StringID IDS_ERROR_TITLE								= (GXW3StringID)1000001;	//"タイトル"

		//**********************************デバイス/ラベル一括登録ダイアログ*************************
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_TITLE					= (GXW3StringID)2000001;	//"デバイス/ラベル一括登録"
		/// <summary>
		/// The field labels of the registration dialog form one unbroken block, 2000001 to 2000013.
		/// The data-type block starts at 2000101, so numbers 2000014 to 2000100 are not used by any
		/// name here.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_LABEL_DEVICE			= (GXW3StringID)2000002;	//"デバイス/ラベル"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_DATA_TYPE				= (GXW3StringID)2000003;	//"データタイプ"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_FORCED_ON				= (GXW3StringID)2000004;	//"強制ON"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_FORCED_OFF				= (GXW3StringID)2000005;	//"強制OFF"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_SETTING_VALUE			= (GXW3StringID)2000006;	//"設定値"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_SETTING					= (GXW3StringID)2000007;	//"指定"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_EXCUTE_CONDITION		= (GXW3StringID)2000008;	//"実行条件"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_POUNAME					= (GXW3StringID)2000009;	//"PoU名"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_POUNAME_INFO			= (GXW3StringID)2000010;	//"名称情報"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_STEP_NO					= (GXW3StringID)2000011;	//"ステップ番号"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_OPERATION_TIMING		= (GXW3StringID)2000012;	//"処理タイミング"
		public const GXW3StringID IDS_CONDDEVICE_REGISTER_DIALOG_CLOSE					= (GXW3StringID)2000013;	//"閉じる"

		//**********************************データタイプ*************************
		public const GXW3StringID IDS_CONDDEVICE_DATATYPE_BIT							= (GXW3StringID)2000101;	//"ビット"
		/// <summary>
		/// Each data type has one ID, from 2000101 to 2000107. A new type can take 2000108 to
		/// 2000119 without colliding, because the ON/OFF values start at 2000120.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_DATATYPE_WORD_SIGNED					= (GXW3StringID)2000102;	//"ワード(符号付き)"
		public const GXW3StringID IDS_CONDDEVICE_DATATYPE_DOUBLE_WORD_SIGNED				= (GXW3StringID)2000103;	//"ダブルワード(符号付き)"
		public const GXW3StringID IDS_CONDDEVICE_DATATYPE_WORD_UNSIGNED					= (GXW3StringID)2000104;	//"ワード(符号無し)"
		public const GXW3StringID IDS_CONDDEVICE_DATATYPE_DOUBLE_WORD_UNSIGNED			= (GXW3StringID)2000105;	//"ダブルワード(符号無し)"
		public const GXW3StringID IDS_CONDDEVICE_DATATYPE_FLOAT_SINGLE					= (GXW3StringID)2000106;	//"浮動小数点(単精度)"
		public const GXW3StringID IDS_CONDDEVICE_DATATYPE_FLOAT_DOUBLE					= (GXW3StringID)2000107;	//"浮動小数点(倍精度)"

		//**********************************データ値*************************
		public const GXW3StringID IDS_CONDDEVICE_DATA_VALUE_ON							= (GXW3StringID)2000120;	//"ON"
		/// <summary>
		/// ON and OFF use 2000120 and 2000121, which leaves 2000108 to 2000119 unused between them
		/// and the data-type block.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_DATA_VALUE_OFF							= (GXW3StringID)2000121;	//"OFF"

		//**********************************処理タイミング*************************
		public const GXW3StringID IDS_CONDDEVICE_OPERATION_TIMING_BEFORE_COMMAND			= (GXW3StringID)2000201;	//"ステップ実行前"
		/// <summary>
		/// The two processing-timing choices, before and after the step, take 2000201 and 2000202
		/// in that order.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_OPERATION_TIMING_AFTER_COMMAND			= (GXW3StringID)2000202;	//"ステップ実行後"

		//**********************************デバイス/ラベル一括登録確認ダイアログ*************************
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_TITLE					= (GXW3StringID)2000301;	//"デバイス/ラベル一括登録確認"
		/// <summary>
		/// The confirmation dialog's texts run without gaps from 2000301 to 2000326. They cover the
		/// title, the status caption, grid headers, button captions, status values and the file
		/// filter.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_DISPLAY_DATA_STATUS		= (GXW3StringID)2000302;	//"表示データ状態 :"

		/// <summary>
		/// The eleven grid column headers take consecutive IDs, 2000303 to 2000313, listed here
		/// from No. through comment.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_NO			= (GXW3StringID)2000303;	//"No."
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_SELECTED		= (GXW3StringID)2000304;	//"選択"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_POUFILE		= (GXW3StringID)2000305;	//"プログラムファイル名"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_POUNAME		= (GXW3StringID)2000306;	//"PoU名"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_STEPNO		= (GXW3StringID)2000307;	//"ステップ番号"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_LABEL_DEVICE	= (GXW3StringID)2000308;	//"ラベル/デバイス"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_ASSIGNED_DEVICE = (GXW3StringID)2000309;	//"割り付けデバイス"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_DATATYPE		= (GXW3StringID)2000310;	//"データタイプ"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_SETTING_VALUE= (GXW3StringID)2000311;	//"設定値"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_OPERATION_TIMING	= (GXW3StringID)2000312;	//"処理タイミング"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_GRID_COLUMN_COMMENT		= (GXW3StringID)2000313;	//"コメント"

		/// <summary>
		/// The online-operation caption at 2000314 is followed by its four button texts, 2000315 to
		/// 2000318.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_ONLINE_OPEARTION			= (GXW3StringID)2000314;	//"オンライン操作:"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_LOAD_REGISTER			= (GXW3StringID)2000315;	//"読込登録"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_RELEASE_SELECTED			= (GXW3StringID)2000316;	//"選択登録解除"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_REGISTER_ALL				= (GXW3StringID)2000317;	//"全て読込"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_RELEASE_ALL				= (GXW3StringID)2000318;	//"全て登録解除"

		/// <summary>
		/// The file-operation caption and its read and save buttons use 2000319, 2000320 and
		/// 2000321.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_FILE_OPERATION			= (GXW3StringID)2000319;	//"ファイル操作:"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_READ_FILE				= (GXW3StringID)2000320;	//"ファイル読込"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_WRITE_FILE				= (GXW3StringID)2000321;	//"ファイル保存"

		/// <summary>
		/// This close caption has the same text as 2000013 and 2000419 but its own ID, so changing
		/// one dialog's text leaves the others alone.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DIALOG_CLOSE					= (GXW3StringID)2000322;	//"閉じる"
		/// <summary>
		/// The display-status values 2000323 to 2000325 repeat some button texts, for example 読込登録
		/// at both 2000315 and 2000325, yet they remain separate IDs.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DISPLAY_STATUS_INIT				= (GXW3StringID)2000323;	//"初期化"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DISPLAY_STATUS_READ_FILE		= (GXW3StringID)2000324;	//"ファイル読込変更"
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_DISPLAY_STATUS_LOAD_REGISTER	= (GXW3StringID)2000325;	//"読込登録"
		/// <summary>
		/// This text pairs a description with the patterns *.xml;*.XML after a vertical bar, rather
		/// than being a plain caption.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_CONFIRM_FILEEXT							= (GXW3StringID)2000326;	//"条件付きデバイス指定ファイル|*.xml;*.XML"

		//**********************************スキャンタイム測定ダイアログ *************************
		public const GXW3StringID IDS_SCANTIME_DIALOG_TITLE							= (GXW3StringID)2000401;	//"スキャンタイム測定"
		/// <summary>
		/// The scan-time dialog's labels take consecutive IDs from 2000401 to 2000420.
		/// </summary>
		public const GXW3StringID IDS_SCANTIME_DIALOG_RANGE							= (GXW3StringID)2000402;	//"測定範囲"
		public const GXW3StringID IDS_SCANTIME_DIALOG_PROGDAMNAME					= (GXW3StringID)2000403;	//"プログラムファイル名"
		public const GXW3StringID IDS_SCANTIME_DIALOG_GROUPSTARTSTEP					= (GXW3StringID)2000404;	//"グループ/開始ステップ"
		public const GXW3StringID IDS_SCANTIME_DIALOG_STARTPROGRAMBLOCK				= (GXW3StringID)2000405;	//"開始プログラムブロック"
		public const GXW3StringID IDS_SCANTIME_DIALOG_STARTSTEPNO						= (GXW3StringID)2000406;	//"開始ステップ番号"
		public const GXW3StringID IDS_SCANTIME_DIALOG_ENDSTEP						= (GXW3StringID)2000407;	//"グループ/終了ステップ"
		public const GXW3StringID IDS_SCANTIME_DIALOG_ENDPROGRAMBLOCK				= (GXW3StringID)2000408;	//"終了プログラムブロック"
		public const GXW3StringID IDS_SCANTIME_DIALOG_ENDSTEPNO						= (GXW3StringID)2000409;	//"終了ステップ番号"	
		public const GXW3StringID IDS_SCANTIME_DIALOG_BLOCKNAME						= (GXW3StringID)2000410;	//"プログラムブロック名"
		public const GXW3StringID IDS_SCANTIME_DIALOG_STEPNAMESFC					= (GXW3StringID)2000411;	//"ステップ名"
		public const GXW3StringID IDS_SCANTIME_DIALOG_GROUPRESULTS					= (GXW3StringID)2000412;	//"グループ測定結果"
		/// <summary>
		/// The initial, current, maximum and minimum value labels are 2000413 to 2000416, and the
		/// unit text ms comes last at 2000420.
		/// </summary>
		public const GXW3StringID IDS_SCANTIME_DIALOG_INITIALVALUE					= (GXW3StringID)2000413;	//"初期値"
		public const GXW3StringID IDS_SCANTIME_DIALOG_CURRENTVALUE					= (GXW3StringID)2000414;	//"現在値"
		public const GXW3StringID IDS_SCANTIME_DIALOG_MAXVALUE						= (GXW3StringID)2000415;	//"最大値"	
		public const GXW3StringID IDS_SCANTIME_DIALOG_MINVALUE						= (GXW3StringID)2000416;	//"最小値"
		public const GXW3StringID IDS_SCANTIME_DIALOG_BUTTONSTART					= (GXW3StringID)2000417;	//"開始"
		public const GXW3StringID IDS_SCANTIME_DIALOG_BUTTONSTOP						= (GXW3StringID)2000418;	//"終了"
		public const GXW3StringID IDS_SCANTIME_DIALOG_BUTTONCLOSE					= (GXW3StringID)2000419;	//"閉じる"
		public const GXW3StringID IDS_SCANTIME_DIALOG_UNIT_MS						= (GXW3StringID)2000420;	//"ms"


		//**********************************メッセージ*************************
		//デバイス/ラベル一括登録登録ボタンを押した時
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_LABEL_DEVICE_ERROR					= (GXW3StringID)3000001;	//ラベル名／デバイス名に指定してはいけないワードを指定しています。
		/// <summary>
		/// The messages shown for the registration button run from 3000001 to 3000019. They are
		/// grouped by what was checked: the name, the PoU, the step number and execution condition,
		/// the device range, and the kind of label.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_DATATYPE_ERROR						= (GXW3StringID)3000002;	//設定値が、データタイプ（ダブルワード）の範囲を超えています。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_LABEL_DEVICE_EMPTY					= (GXW3StringID)3000003;	//ラベル名／デバイス名を入力して下さい。

		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_POU_ERROR							= (GXW3StringID)3000004;	//PoU名に指定してはいけない文字が入っています。
		/// <summary>
		/// The two PoU messages come in order: a name with characters that are not allowed, then a
		/// PoU that is not compiled.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_POU_NOT_COMPLIED					= (GXW3StringID)3000005;	//PoU名が*compiled*ではありません。

		/// <summary>
		/// 3000006 and 3000007 carry nearly the same text. The name ending in _ALL_REGISTER selects
		/// 3000007, whose comment adds a split-read note.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_EMPTY_END					= (GXW3StringID)3000006;	//実行条件が指定されていないか、入力が不正です。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_EMPTY_END_ALL_REGISTER		= (GXW3StringID)3000007;	//実行条件が指定されていないか、入力が不正です。(分割読込)
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_NOT_COMMAND_FIRST			= (GXW3StringID)3000008;	//実行条件の前半が実行しない条件になっています。(分割読込)
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_NOT_COMMAND_FIRST_ALL_REGISTER = (GXW3StringID)3000009;	//実行条件の前半が実行しない条件になっています。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_NOT_NUM						= (GXW3StringID)3000010;	//ステップ番号が整数値ではありません。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_END_OPREATION_TIMING			= (GXW3StringID)3000011;	//ステップ実行後の登録は行わないで下さい。（分割読込時は非表示）

		/// <summary>
		/// The 32-bit and 64-bit variants differ only in the size named at the end of their text.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_NEXT_DEVICE_RANGE_32BIT				= (GXW3StringID)3000012;	//デバイス数、設定値の指定で、次デバイスが共有できないデバイス範囲を超えています(32ビットサイズ)。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_NEXT_DEVICE_RANGE_64BIT				= (GXW3StringID)3000013;	//デバイス数、設定値の指定で、次デバイスが共有できないデバイス範囲を超えています(64ビットサイズ)。

		/// <summary>
		/// The restrictions on label kind and step position continue from 3000014 to 3000019. Each
		/// one rejects a step number or assignment for one kind of element named in its text.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_CONST_LABEL							= (GXW3StringID)3000014;	//定数ラベル割り付けは指定できません。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_GLOBAL_LABEL_NOT_COMPLIED			= (GXW3StringID)3000015;	//グローバルラベルのため、プログラムのコンパイルが必要です。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_MACRO						= (GXW3StringID)3000016;	//マクロ型FBEはステップ番号を登録出来ません。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_BLOCK						= (GXW3StringID)3000017;	//ブロックは実行条件を設定できないため、ステップ番号を登録できません。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_IST_CELL						= (GXW3StringID)3000018;	//RIO(安全)、FBE(安全)にステップ番号指定が行われています。RIO(安全)、FBE(安全)ではステップ番号指定はできません。
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_STEPNO_NOTE_STATEMENT				= (GXW3StringID)3000019;	//INSTRUCTION行の注記ステートメントにステップ番号指定が行われています。INSTRUCTION行の注記ステートメントではステップ番号指定はできません。

		//デバイス/ラベル一括登録確認一括読込を押した時
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_REGISTER_ALL_EMPTY					= (GXW3StringID)3000020;	//登録対象のデータが存在しません。

		/// <summary>
		/// Confirmation prompts use the WARNING_ prefix, at 3000021, 3000023 and 3000025, while
		/// plain notices use MESSAGE_. Both share the same 3000xxx sequence.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_WARNING_REGISTER_ALL_CONFIRM				= (GXW3StringID)3000021;	//登録しますか？

		/// <summary>
		/// 3000022 is the notice given once a batch registration has completed.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_COMPLETE							= (GXW3StringID)3000022;	//一括登録を完了しました。	

		//デバイス/ラベル一括登録確認選択登録解除を押した時
		public const GXW3StringID IDS_CONDDEVICE_WARNING_RELEASE_SELECTED_CONFIRM			= (GXW3StringID)3000023;	//選択した条件付きデバイスの登録を解除しますか？
		/// <summary>
		/// The empty-selection notice, 3000024, follows the release confirmation, 3000023, in
		/// numbering.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_RELEASE_SELECTED_EMPTY				= (GXW3StringID)3000024;	//登録解除対象のデータが存在しません。

		//デバイス/ラベル一括登録確認全て登録解除を押した時
		public const GXW3StringID IDS_CONDDEVICE_WARNING_RELEASE_ALL_CONFIRM					= (GXW3StringID)3000025;	//登録した条件付きデバイスを全てデバイスエントリーから削除しますか？

		//デバイス/ラベル一括登録確認ダイアログのファイル読込ボタンを押した時
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_LOAD_REGISTER_SAME_LABEL			= (GXW3StringID)3000026;	//登録済みの読込済みの条件付きデバイスラベル名と重複が存在します。
		/// <summary>
		/// According to their comments, the texts for 3000027 and 3000028 end with a file path.
		/// </summary>
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_OPEN_FILE_FAILED					= (GXW3StringID)3000027;	//find stringにファイルの読込みに失敗しました。ファイルパス

		//デバイス/ラベル一括登録確認ダイアログのファイル保存ボタンを押した時
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_SAVE_FILE_FAILED					= (GXW3StringID)3000028;	//条件付きデバイスの設定ファイルの保存に失敗しました。ファイルパス
		//ファイル読込みで一時ファイルを開くときに失敗した
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_OPEN_FILE_CHANGE_FAILED				= (GXW3StringID)3000029;	//条件付きデバイス設定ファイルの変換に失敗しました。

		//スキャンタイム測定時の例外エラー
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_RESTORE_FAIL						= (GXW3StringID)3000030;	//起動時にSessionStorageの復元に失敗しました。

		//スキャンタイム測定時のコンパイルエラー
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_COMPLETE_UNCOMPILED					= (GXW3StringID)3000031;	//インラインライト可能なプログラムが含まれているため、プログラムのコンパイルが必要です。

		//SAFETY_CPUのPoUハンドルが存在しないとき
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_POU_ERROR_SAFETY_CPU				= (GXW3StringID)3000032;	//安全CPUにはPoU名の割り付けは出来ません。
		//SAFETY_CPUに定数ラベル割り付け指定を行おうとした時
		public const GXW3StringID IDS_CONDDEVICE_MESSAGE_CONST_LABEL_SAFETY_CPU				= (GXW3StringID)3000033;	//安全CPUには定数ラベルの割り付けは出来ません。

		//スキャンタイム測定ダイアログのメッセージ
		public const GXW3StringID IDS_SCANTIMEMEASUREMENT_MESSAGE_POU_SIZE_ZERO		= (GXW3StringID)3000101;	//プログラム内にステップが存在しません。プログラム確認を行って下さい。

		/// <summary>
		/// The scan-time measurement messages start again at 3000101 and run without gaps to
		/// 3000112.
		/// </summary>
		public const GXW3StringID IDS_SCANTIMEMEASUREMENT_MESSAGE_STEPNO_EMPTY		= (GXW3StringID)3000102;	//測定範囲が入力されていないため、測定が行えません。
		public const GXW3StringID IDS_SCANTIMEMEASUREMENT_MESSAGE_STEPNO_OVER_END	= (GXW3StringID)3000103;	//指定されたステップ番号が、プログラムの最終ステップを超えているため、測定が行えません。

		/// <summary>
		/// 3000103 and 3000104 cover the two range checks named in their text: a step beyond the
		/// program's last step, and a start step that passes the end step.
		/// </summary>
		public const GXW3StringID IDS_SCANTIMEMEASUREMENT_MESSAGE_STARTSTEP_OVER_ENDSTEP	= (GXW3StringID)3000104;	//開始ステップが終了ステップを追い越しているため、測定が行えません。
		public const GXW3StringID IDS_SCANTIMEMEASUREMENT_MESSAGE_MODIFY_STEPNO			= (GXW3StringID)3000105;	//ステップ番号の値を確認し、正しい値を入力して下さい。
		public const GXW3StringID IDS_SCANTIMEMEASUREMENT_MESSAGE_ZOOM_EMPTY		= (GXW3StringID)3000106;	//必要なズーム番号が指定されていません。
		public const GXW3StringID IDS_SCANTIMEMEASUREMENT_MESSAGE_STEPNAME_EMPTY = (GXW3StringID)3000107;	//ステップ名が空です。


		//スキャンタイム測定でエラー処理撤去
		public const GXW3StringID IDS_SCANTIME_ERRCODE_TYPE_RUNWRITE_INPLACE				= (GXW3StringID)3000108;	//該当のプログラムは「ラン中書込み」可能なプログラムが登録されています。
		/// <summary>
		/// 3000108 to 3000112 each name a kind of program that the measurement cannot run on, or
		/// another measurement that is already running.
		/// </summary>
		public const GXW3StringID IDS_SCANTIME_ERRCODE_TYPE_FUNCTION_UNSUPPORT			= (GXW3StringID)3000109;	//該当のプログラムはスキャンタイム測定に対応していない条件が登録されています。
		public const GXW3StringID IDS_SCANTIME_ERRCODE_TYPE_FILE_NOT_EXIST				= (GXW3StringID)3000110;	//PoU定義ファイルが存在しないため、測定ができませんでした。
		public const GXW3StringID IDS_SCANTIME_ERRCODE_TYPE_OTHER_SCANTIME				= (GXW3StringID)3000111;	//他のスキャンタイム測定が実行中のため、実行できません。
		public const GXW3StringID IDS_SCANTIME_ERRCODE_TYPE_SAFETY_PROG					= (GXW3StringID)3000112;	//該当のプログラムは「安全CPU」「安全リモートI/O」「安全FBE」プログラムが登録されています。
	}
}
