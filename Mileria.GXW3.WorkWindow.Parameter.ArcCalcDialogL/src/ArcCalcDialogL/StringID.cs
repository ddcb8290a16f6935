/*
 * Declares compile-time GXW3StringID keys for the dialog title, grid headings, column widths,
 * guidance text, button labels and error messages that the doc comments describe; each is an
 * integer literal cast to the string table's ID type. The keys fall into four numeric blocks:
 * 10000 to 10041, 10101 to 10120, 10200 to 10207 and 20001 to 20014. Nothing here reads the table.
 * A key yields text only where the resource table holds an entry under the same number, and the
 * cast accepts any integer without checking that such an entry exists.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.ArcCalcDialogL
{
    using GXW3StringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;

    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. It holds only
    /// const fields, whose values the compiler copies into each use site, so callers write
    /// StringID.Name and never create an instance.
    /// </summary>
    class StringID
    {

        /// <summary>
        /// Opens the first block at 10000; later keys rise through 10041, with gaps between the
        /// row, column-width and grid-heading groups.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_TITLE         = (GXW3StringID)10000;

        #region 2行目
        /// <summary>
        /// 軸
        /// </summary>
        // 【個別】
        public const GXW3StringID IDS_POSI_ITEM2_AXIS = (GXW3StringID)10001;
        #endregion

        #region 3行目
        /// <summary>
        /// 位置No.
        /// </summary>
        // 【個別】
        public const GXW3StringID IDS_DM_PO_POSINO = (GXW3StringID)10002;
        #endregion

        #region 共通列幅
        /// <summary>
        /// 列幅_No.
        /// </summary>
        public const GXW3StringID IDS_COL_WIDTH_NO = (GXW3StringID)10011;
        /// <summary>
        /// 列幅_軸
        /// </summary>
        public const GXW3StringID IDS_COL_WIDTH_AXIS = (GXW3StringID)10012;
        /// <summary>
        /// 列幅_パターン
        /// </summary>
        public const GXW3StringID IDS_COL_WIDTH_PATTERN = (GXW3StringID)10013;
        /// <summary>
        /// 列幅_制御
        /// </summary>
        public const GXW3StringID IDS_COL_WIDTH_CTRL = (GXW3StringID)10014;
        /// <summary>
        /// 列幅_アドレス
        /// </summary>
        public const GXW3StringID IDS_COL_WIDTH_ADDRESS = (GXW3StringID)10015;
        /// <summary>
        /// 列幅_ポジション
        /// </summary>
        public const GXW3StringID IDS_COL_WIDTH_POSITION = (GXW3StringID)10016;
        /// <summary>
        /// 列幅_相手軸
        /// </summary>
        public const GXW3StringID IDS_COL_WIDTH_AITE_AXIS = (GXW3StringID)10017;
        /// <summary>
        /// 列幅_円弧アドレス
        /// </summary>
        public const GXW3StringID IDS_COL_WIDTH_ARC_ADDRESS = (GXW3StringID)10018;
        #endregion

        #region データ入力グリッド
        #region タイトル
        /// <summary>
        /// 軸
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_AXIS = (GXW3StringID)10021;
        /// <summary>
        /// パターン
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_PATTERN = (GXW3StringID)10022;
        /// <summary>
        /// 制御
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CTRL = (GXW3StringID)10023;
        /// <summary>
        /// 相手軸
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_TARGET_AITE_AXIS = (GXW3StringID)10024;
        /// <summary>
        /// アドレス
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ADDRESS = (GXW3StringID)10025;
        /// <summary>
        /// 円弧アドレス
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ARC_ADDRESS = (GXW3StringID)10026;
        /// <summary>
        /// 開始点
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_P1 = (GXW3StringID)10027;
        /// <summary>
        /// 半径
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_P2 = (GXW3StringID)10028;
        #endregion

        #region エラーメッセージ
        /// <summary>
        /// 位置NO.重複コピー不可アイテムがクリアされてしまうので
        /// 既に入力されている円弧の位置NO.は入力不可。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_POSI_DATA_NO = (GXW3StringID)10029;
        /// <summary>
        /// 開始点には該当円弧の始点アドレスの値以外は入力できません。
        /// 円弧は回転方向の関係があるため、
        /// 終点を開始点として入れると逆回転の円弧になるため。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_MM = (GXW3StringID)10030;
        /// <summary>
        /// The _INCH counterpart of IDS_ARC_DLG_ERR_START_POINT_MM; the start-point error takes
        /// three consecutive keys, 10030 to 10032, one for each unit suffix.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_INCH = (GXW3StringID)10031;
        /// <summary>
        /// The _PLS counterpart, which closes the run. A DEGREE-suffixed start-point key is
        /// declared much later, at 20014.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_PLS = (GXW3StringID)10032;
        /// <summary>
        /// 半径が短すぎます。回転方向が決定できません。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_RADIUS_MM = (GXW3StringID)10033;
        /// <summary>
        /// The _INCH counterpart of IDS_ARC_DLG_ERR_RADIUS_MM, in the same three-key pattern as the
        /// start-point errors: 10033, 10034 and 10035 for MM, INCH and PLS.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_RADIUS_INCH = (GXW3StringID)10034;
        /// <summary>
        /// The _PLS counterpart, which ends the radius-error run at 10035.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_RADIUS_PLS = (GXW3StringID)10035;
        /// <summary>
        /// 円弧位置決め
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_NO_EXPLANATION = (GXW3StringID)10036;
        /// <summary>
        /// 円弧開始点に現在値を取り込みます。複数軸同時動作のシミュレーションを実施してから計算を実行してください。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_START_POSI_SIMU_EXPLANATION = (GXW3StringID)10037;
        /// <summary>
        /// 1軸位置決めモードの軸なので、常に円弧の始点の値を開始点にします。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_START_POSI_INPUT_EXPLANATION = (GXW3StringID)10038;
        /// <summary>
        /// 前のポジションNo.の終点を開始点に設定し、前のポジションNo.の終点の値が変更されたらこちらも追従します。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_BASE_START_POSI_EXPLANATION = (GXW3StringID)10039;
        #endregion

        #endregion

        #region 計算結果グリッド
        #region タイトル
        /// <summary>
        /// Follows straight on from the explanation keys that end at 10039; together with the next
        /// key it closes the 10000 block, since the following group starts at 10101.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CANT_CALC_MSG = (GXW3StringID)10040;
        /// <summary>
        /// At 10041 this is the highest key below the guidance block.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CALC_ATTENTION_MSG = (GXW3StringID)10041;
        #endregion
        #endregion

        #region 計算結果グリッド
        #region 説明表示メッセージ

        /// <summary>
        /// 軸1
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_SUBTITLE1 = (GXW3StringID)10101;
        /// <summary>
        /// 軸2
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_SUBTITLE2 = (GXW3StringID)10102;
        /// <summary>
        /// [操作手順]
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_OPE_PROCEDURE = (GXW3StringID)10103;
        /// <summary>
        /// 開始点を入力する場合は、制御をクリックして、入力する値に応じて次の 3 つから選択して下さい。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_POSI_DATA_NO1 = (GXW3StringID)10104;
        /// <summary>
        /// Second half of a pair with IDS_ARC_DLG_POSI_DATA_NO1 at 10104; both names share a stem
        /// and take consecutive keys.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_POSI_DATA_NO2 = (GXW3StringID)10105;
        /// <summary>
        /// 開始点を入力場合は、"開始点"のセルをクリックして値を入力して下さい。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_START_ADDRESS = (GXW3StringID)10107;
        /// <summary>
        /// シミュレーションの結果を使用する場合は、シミュレーションを実施して下さい。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_USE_SIMU_RESULT = (GXW3StringID)10108;
        /// <summary>
        /// 計算の実行は、[計算]ボタンをクリックして下さい。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_DIRECT_START_ADDRESS = (GXW3StringID)10109;
        /// <summary>
        /// 基準軸
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_REF_AXIS = (GXW3StringID)10110;
        /// <summary>
        /// 相手軸
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_AITE_AXIS = (GXW3StringID)10111;
        /// <summary>
        /// 半径
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_RADIUS = (GXW3StringID)10112;
        /// <summary>
        /// 図形の説明
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_DESCRIPTION_FIGURE = (GXW3StringID)10113;
        /// <summary>
        /// 説明
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_DESCRIPTION = (GXW3StringID)10114;
        /// <summary>
        /// 計算(N)
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CALCULATION_BUTTON = (GXW3StringID)10115;
        /// <summary>
        /// 開始点のアドレスに入力された値に対し値が設定されるため、再計算が必要です。
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_RECALCULATION_MSG = (GXW3StringID)10116;
        /// <summary>
        /// シミュレーション(S)
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_SIMULATION_BUTTON = (GXW3StringID)10117;
        /// <summary>
        /// データが計算されていません。計算して下さい。\n計算せずに終了しますか？
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_OK_MSG = (GXW3StringID)10118;
        /// <summary>
        /// ＯＫ(O)
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_OK_BUTTON = (GXW3StringID)10119;
        /// <summary>
        /// キャンセル(C)
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CANCEL_BUTTON = (GXW3StringID)10120;
        #endregion
        #endregion

        #region イリーガルメッセージ
        /// <summary>
        /// Opens a separate run of eight consecutive keys, 10200 to 10207, for the illegal-value
        /// messages. Renumbering a constant changes the text shown wherever its name is used,
        /// because the value, not the name, is what reaches the table.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ILL_INTER_ADDRESS    = (GXW3StringID)10200;
        /// <summary>
        /// Follows IDS_ARC_DLG_ILL_INTER_ADDRESS at 10201.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ILL_REF_ADDRESS = (GXW3StringID)10201;
        /// <summary>
        /// P0, P1 and P2 take 10202, 10203 and 10204 in suffix order, so the digit in each name
        /// equals its offset from 10202.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ILL_P0 = (GXW3StringID)10202;
        public const GXW3StringID IDS_ARC_DLG_ILL_P1 = (GXW3StringID)10203;
        public const GXW3StringID IDS_ARC_DLG_ILL_P2 = (GXW3StringID)10204;
        /// <summary>
        /// At 10205, this key sits between the point keys and the two movement keys.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ILL_RADIUS = (GXW3StringID)10205;
        /// <summary>
        /// MOVEMENT1 and MOVEMENT2 end the run at 10206 and 10207.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ILL_MOVEMENT1 = (GXW3StringID)10206;
        public const GXW3StringID IDS_ARC_DLG_ILL_MOVEMENT2 = (GXW3StringID)10207;
        #endregion

        #region 相対位置決めアシスト追加

        /// <summary>
        /// スタートポジションアドレスの説明(直接指定値)
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_AITE_START_POSI_EXPLANATION = (GXW3StringID)20001;
        
        /// <summary>
        /// 半径の説明
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_RADIUS_EXPLANATION = (GXW3StringID)20002;


        /// <summary>
        /// パターンが終点の時、計算出来ない事の注意
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CALC_PATTERN_IS_END_MSG = (GXW3StringID)20003;

        /// <summary>
        /// 第２軸が動作しないので計算出来ない事の注意（移動量が００で計算出来ない）
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CALC_FIRST_NOT_MOVE_MSG = (GXW3StringID)20004;
        /// <summary>
        /// 第１軸が動作しないので計算出来ない事の注意（移動量が００で計算出来ない）
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CALC_SECOND_NOT_MOVE_MSG = (GXW3StringID)20005;
        /// <summary>
        /// 直線状で計算出来ない事の注意（一直線上で計算出来ない）
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CALC_SAME_STRAIGHT_LINE_MSG = (GXW3StringID)20006;
        /// <summary>
        /// 半径が小さくて、円弧が描けない事の注意
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CALC_RADIUS_IS_TOO_SMALL_MSG = (GXW3StringID)20007;
        /// <summary>
        /// 半径が大きくて、円弧が描けない事の注意
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CALC_RADIUS_IS_TOO_BIG_MSG = (GXW3StringID)20008;

        /// <summary>
        /// 計算結果が存在しない場合のエラー
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_NOT_EXIST_CALC_RESULT = (GXW3StringID)20009;

        /// <summary>
        /// Continues the 20000 block after IDS_ARC_DLG_ERR_NOT_EXIST_CALC_RESULT at 20009; keys in
        /// this block rise by one from 20001 to 20014.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_EXIST_POSI_DATA = (GXW3StringID)20010;

        /// <summary>
        /// At 20011; the other DEGREE-named key, IDS_ARC_DLG_ERR_START_POINT_DEGREE, comes three
        /// places later.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_DEGREE_AXIS = (GXW3StringID)20011;

        public const GXW3StringID IDS_ARC_DLG_CALC_DIFFERENT_AITE_AXIS_MSG = (GXW3StringID)20012;

        /// <summary>
        /// Has its own key, 20013, apart from IDS_ARC_DLG_CALC_SAME_STRAIGHT_LINE_MSG at 20006, so
        /// the two can carry different texts.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_CALC_ALL_POINTS_ON_SAME_LINE_MSG = (GXW3StringID)20013;

        /// <summary>
        /// The last key in the class, at 20014. It sits outside the MM, INCH and PLS start-point
        /// run at 10030 to 10032, so it does not follow that run's one-step spacing.
        /// </summary>
        public const GXW3StringID IDS_ARC_DLG_ERR_START_POINT_DEGREE = (GXW3StringID)20014;

        #endregion
    }
}
