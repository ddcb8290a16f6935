using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.Common
{
    /// <summary>
    /// Holds the text-resource identifiers that the profile-data screens pass to the string table
    /// to fetch localized labels and messages. Every member is a const, so each number is compiled
    /// into the code that uses it, and a changed value takes effect only after that code is
    /// rebuilt. With no access modifier the class is internal, so only this assembly can use these
    /// names. Each number is cast to GXW3StringID and must match an existing entry in the string
    /// table, or the lookup finds no text. Two names given the same number would always show the
    /// same text. Numbers are grouped in blocks by screen: 824xx and 825xx for path grid columns
    /// and combo items, 826xx and 827xx for path menus and messages, 829xx to 831xx for cam
    /// screens, 830xx also for the digital switch screen, 834xx for the rotary cutter, 840xx for
    /// the list screen, and 3xxxxx for CSV, printing and shared dialogs. A new identifier should
    /// take an unused number in the block of its screen.
    /// </summary>
    class StringID
    {
        #region PATH名称列

        /// <summary>
        ///  Path_No列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_NO = (GXW3StringID)82400;

        /// <summary>
        ///  Path_OpeMode列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_OPEPTN = (GXW3StringID)82401;

        /// <summary>
        ///  Path_CtrlMethod列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_CTRLMETHOD = (GXW3StringID)82402;

        /// <summary>
        ///  Path_InterPolate列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_INTERPOLATE = (GXW3StringID)82403;

        /// <summary>
        ///  Path_ArcMode列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_ARCMODE = (GXW3StringID)82404;

        /// <summary>
        ///  Path_Position列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_POSITION = (GXW3StringID)82405;

        /// <summary>
        ///  Path_AuxPoint列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_AUXPOINT = (GXW3StringID)82406;

        /// <summary>
        ///  Path_ConnectionSel列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_CONNECTIONSEL = (GXW3StringID)82407;

        /// <summary>
        ///  Path_Pitch列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_PITCH = (GXW3StringID)82408;

        /// <summary>
        ///  Path_Speed列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_SPEED = (GXW3StringID)82409;

        /// <summary>
        ///  Path_Acceleration列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_ACCELERATION = (GXW3StringID)82410;

        /// <summary>
        ///  Path_Reduction列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_REDUCTION = (GXW3StringID)82411;

        /// <summary>
        ///  Path_Jerk列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_JERK = (GXW3StringID)82412;

        /// <summary>
        ///  Path_SpeedMode列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_SPEEDMODE = (GXW3StringID)82413;

        /// <summary>
        ///  Path_DirectionSel列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_DIRECTIONSEL = (GXW3StringID)82414;

        /// <summary>
        ///  Path_ErrorCircInterPol列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_ERRORCIRCINTERPOL = (GXW3StringID)82415;

        /// <summary>
        ///  Path_BufferMode列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_BUFFERMODE = (GXW3StringID)82416;

        /// <summary>
        ///  Path_AccelDecelSystem列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_ACCELDECELSYSTEM = (GXW3StringID)82417;

        /// <summary>
        ///  Path_RingRangeOver列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_RINGRANGEOVER = (GXW3StringID)82418;

        /// <summary>
        ///  Path_DwellTime列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_DWELLTIME = (GXW3StringID)82419;

        /// <summary>
        ///  Path_JumpPathNo列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_JUMPPATHNO = (GXW3StringID)82420;

        /// <summary>
        ///  Path_LoopCount列見出し名称
        /// </summary>
        public const GXW3StringID IDS_IDA_ITEMNAME_PATH_LOOPCOUNT = (GXW3StringID)82421;
        #endregion

        #region PATH名称の解釈列

        /// <summary>
        ///  Path_No列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_NO = (GXW3StringID)82430;

        /// <summary>
        ///  Path_OpeMode列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_OPEPTN = (GXW3StringID)82431;

        /// <summary>
        ///  Path_CtrlMethod列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_CTRLMETHOD = (GXW3StringID)82432;

        /// <summary>
        ///  Path_InterPolate列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_INTERPOLATE = (GXW3StringID)82433;

        /// <summary>
        ///  Path_ArcMode列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_ARCMODE = (GXW3StringID)82434;

        /// <summary>
        ///  Path_Position列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_POSITION = (GXW3StringID)82435;

        /// <summary>
        ///  Path_AuxPoint列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_AUXPOINT = (GXW3StringID)82436;

        /// <summary>
        ///  Path_ConnectionSel列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_CONNECTIONSEL = (GXW3StringID)82437;

        /// <summary>
        ///  Path_Pitch列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_PITCH = (GXW3StringID)82438;

        /// <summary>
        ///  Path_Speed列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_SPEED = (GXW3StringID)82439;

        /// <summary>
        ///  Path_Acceleration列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_ACCELERATION = (GXW3StringID)82440;

        /// <summary>
        ///  Path_Reduction列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_REDUCTION = (GXW3StringID)82441;

        /// <summary>
        ///  Path_Jerk列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_JERK = (GXW3StringID)82442;

        /// <summary>
        ///  Path_SpeedMode列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_SPEEDMODE = (GXW3StringID)82443;

        /// <summary>
        ///  Path_DirectionSel列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_DIRECTIONSEL = (GXW3StringID)82444;

        /// <summary>
        ///  Path_ErrorCircInterPol列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_ERRORCIRCINTERPOL = (GXW3StringID)82445;

        /// <summary>
        ///  Path_BufferMode列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_BUFFERMODE = (GXW3StringID)82446;

        /// <summary>
        ///  Path_AccelDecelSystem列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_ACCELDECELSYSTEM = (GXW3StringID)82447;

        /// <summary>
        ///  Path_RingRangeOver列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_RINGRANGEOVER = (GXW3StringID)82448;

        /// <summary>
        ///  Path_DwellTime列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_DWELLTIME = (GXW3StringID)82449;

        /// <summary>
        ///  Path_JumpPathNo列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_JUMPPATHNO = (GXW3StringID)82450;

        /// <summary>
        ///  Path_LoopCount列見出し名称の解釈
        /// </summary>
        public const GXW3StringID IDS_IDA_DESCRIPTION_PATH_LOOPCOUNT = (GXW3StringID)82451;
        #endregion

        #region PATH列内容

        /// <summary>
        ///  Path_InterPolate直線_絶対コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_LINEAR_INTERPOLATE_ABS = (GXW3StringID)82500;

        /// <summary>
        ///  Path_InterPolate直線_増分コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_LINEAR_INTERPOLATE_INC = (GXW3StringID)82501;

        /// <summary>
        ///  Path_InterPolate円弧_絶対大円コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CIRC_INTERPOLATE_ABS = (GXW3StringID)82502;

        /// <summary>
        ///  Path_InterPolate円弧_増分大円コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CIRC_INTERPOLATE_INC = (GXW3StringID)82503;

        /// <summary>
        ///  Path_InterPolateらせん補間_絶対コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_HELICAL_INTERPOLATE_ABS = (GXW3StringID)82504;

        /// <summary>
        ///  Path_InterPolateらせん補間_増分コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_HELICAL_INTERPOLATE_INC = (GXW3StringID)82505;

        /// <summary>
        ///  Path_InterPolateNOPRコンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_HELICAL_INTERPOLATE_NOP = (GXW3StringID)82506;

        /// <summary>
        ///  Path_InterPolate移転コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_HELICAL_INTERPOLATE_JUMP = (GXW3StringID)82507;

        /// <summary>
        ///  Path_InterPolate繰返しコンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_HELICAL_INTERPOLATE_LOOP = (GXW3StringID)82508;

        /// <summary>
        ///  Path_InterPolate空白行コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_HELICAL_INTERPOLATE_LEND = (GXW3StringID)82509;

        /// <summary>
        ///  Path_CtrlMethod開閉コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_ALONE = (GXW3StringID)82510;

        /// <summary>
        ///  Path_CtrlMethod連続コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONT = (GXW3StringID)82511;

        /// <summary>
        ///  Path_ArcMode境界指定コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_ARC_MODE_BOUNDARY = (GXW3StringID)82512;

        /// <summary>
        ///  Path_ArcMode中心指定コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_ARC_MODE_CENTRAL = (GXW3StringID)82513;

        /// <summary>
        ///  Path_ArcMode半径指定コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_ARC_MODE_RADIUS = (GXW3StringID)82514;

        /// <summary>
        ///  Path_ConnectionSel時計回りコンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_PATHSEL_CW = (GXW3StringID)82515;

        /// <summary>
        ///  Path_ConnectionSel反時計回りコンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_PATHSEL_CCW = (GXW3StringID)82516;

        /// <summary>
        ///  Path_ConnectionSel速い側コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_PATHSEL_NEAR = (GXW3StringID)82517;

        /// <summary>
        ///  Path_ConnectionSel遅い側コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_PATHSEL_FAR = (GXW3StringID)82518;

        /// <summary>
        ///  Path_ConnectionSel時計回り軌道半径が大きい側コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_PATHSEL_CWFAR = (GXW3StringID)82519;

        /// <summary>
        ///  Path_ConnectionSel反時計回り軌道半径が大きい側コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_PATHSEL_CCWFAR = (GXW3StringID)82520;

        /// <summary>
        ///  Path_SpeedMode使用する軸の合成コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_SPEED_MODE_COMP = (GXW3StringID)82521;

        /// <summary>
        ///  Path_SpeedMode補間しない長い距離の軸コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_SPEED_MODE_LONGAXIS = (GXW3StringID)82522;

        /// <summary>
        ///  Path_SpeedMode補間直線距離の軸(補間の軸[1軸])コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_SPEED_MODE_REFAXIS = (GXW3StringID)82523;

        /// <summary>
        ///  Path_DirectionSel正方向回転コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_DIREC_SEL_FORWARD = (GXW3StringID)82524;

        /// <summary>
        ///  Path_DirectionSel最短コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_DIREC_SEL_SHORT = (GXW3StringID)82525;

        /// <summary>
        ///  Path_DirectionSel負方向回転コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_DIREC_SEL_NEGATIVE = (GXW3StringID)82526;

        /// <summary>
        ///  Path_DirectionSel現在位置が基点コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_DIREC_SEL_CURRENT = (GXW3StringID)82527;

        /// <summary>
        ///  Path_BufferModeバッファ指令コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_BUFFER = (GXW3StringID)82528;

        /// <summary>
        ///  Path_BufferMode精度先行指令低速コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_BLENDING_LOW = (GXW3StringID)82529;

        /// <summary>
        ///  Path_BufferMode精度先行指令先行コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_BLENDING_PRE = (GXW3StringID)82530;

        /// <summary>
        ///  Path_BufferMode精度先行指令次ブロックコンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_BLENDING_NEXT = (GXW3StringID)82531;

        /// <summary>
        ///  Path_BufferMode精度先行指令高速コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_BLENDING_HIGH = (GXW3StringID)82532;

        /// <summary>
        ///  Path_設定なし (加減速システム)コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_ACCDEC_SPEED = (GXW3StringID)82535;

        /// <summary>
        ///  Path_設定なし (1サイクルタイム)コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_TIME = (GXW3StringID)82536;

        /// <summary>
        ///  Path_Path折り返し動作禁止 (折り返し動作)コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_DISALLOW = (GXW3StringID)82537;

        /// <summary>
        ///  Path_Path折り返し動作許可 (折り返し動作)コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_ALLOW = (GXW3StringID)82538;

        /// <summary>
        ///  Path_軸1コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS1 = (GXW3StringID)82539;

        /// <summary>
        ///  Path_軸2コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS2 = (GXW3StringID)82540;

        /// <summary>
        ///  Path_軸3コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS3 = (GXW3StringID)82541;

        /// <summary>
        ///  Path_軸4コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS4 = (GXW3StringID)82542;

        /// <summary>
        ///  Path_軸5コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS5 = (GXW3StringID)82543;

        /// <summary>
        ///  Path_軸6コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS6 = (GXW3StringID)82544;

        /// <summary>
        ///  Path_軸7コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS7 = (GXW3StringID)82545;

        /// <summary>
        ///  Path_軸8コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS8 = (GXW3StringID)82546;

        /// <summary>
        ///  Path_軸9コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS9 = (GXW3StringID)82547;

        /// <summary>
        ///  Path_軸10コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS10 = (GXW3StringID)82548;

        /// <summary>
        ///  Path_軸11コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS11 = (GXW3StringID)82549;

        /// <summary>
        ///  Path_軸12コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS12 = (GXW3StringID)82550;

        /// <summary>
        ///  Path_軸13コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS13 = (GXW3StringID)82551;

        /// <summary>
        ///  Path_軸14コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS14 = (GXW3StringID)82552;

        /// <summary>
        ///  Path_軸15コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS15 = (GXW3StringID)82553;

        /// <summary>
        ///  Path_軸16コンボBox
        /// </summary>
        public const GXW3StringID IDS_IDA_CMB_CONFIG_AXIS16 = (GXW3StringID)82554;


        /// <summary>
        /// Vaild路径的配置
        /// </summary>
        public const GXW3StringID IDS_IDA_CELL_STR_INTERPOLATE_AXIS_ENUM = (GXW3StringID)82560;


        /// <summary>
        /// 直线补间，绝对
        /// </summary>
        public const GXW3StringID IDS_IDA_CELL_STR_LINEAR_INTERPOLATE = (GXW3StringID)82561;

        /// <summary>
        /// 圆弧 绝对大圆弧
        /// </summary>
        public const GXW3StringID IDS_IDA_CELL_STR_CIRC_INTERPOLATE1 = (GXW3StringID)82562;

        /// <summary>
        /// 圆弧 增分大圆弧
        /// </summary>
        public const GXW3StringID IDS_IDA_CELL_STR_CIRC_INTERPOLATE2 = (GXW3StringID)82563;
            
        #endregion

        #region 经路

        #region 基本设定
        /// <summary>
        /// 下级菜单 后退
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_UNDO= (GXW3StringID)82600;

        /// <summary>
        /// 下级菜单 再作业
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_REDO = (GXW3StringID)82601;

        /// <summary>
        /// 下级菜单 切换
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_CUT = (GXW3StringID)82602;

        /// <summary>
        /// 下级菜单 复制
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_COPY = (GXW3StringID)82603;

        /// <summary>
        /// 下级菜单 粘贴
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_PASTE = (GXW3StringID)82604;

        /// <summary>
        /// 下级菜单 移转编辑
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_JUMP = (GXW3StringID)82605;

        /// <summary>
        /// 下级菜单 经路数据的初始化
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_PATH_INITIAL= (GXW3StringID)82606;

        /// <summary>
        /// 下级菜单 行的插入
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_PATH_INSERT = (GXW3StringID)82607;

        /// <summary>
        /// 下级菜单 行的删除
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_PATH_DEL = (GXW3StringID)82608;

        /// <summary>
        /// 下级菜单 行的复制
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_PATH_COPY = (GXW3StringID)82609;

        /// <summary>
        /// 下级菜单 行的粘贴
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_PATH_PASTE = (GXW3StringID)82610;

        /// <summary>
        /// 下级菜单 切换后粘贴行
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_MENU_COPY_PATH_INSERT = (GXW3StringID)82611;


        /// <summary>
        /// 安装路径数最大
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_LABLE_PATHMAX = (GXW3StringID)82700;

        /// <summary>
        /// 安装路径数最大
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_LABLE_PATHMAXNUM = (GXW3StringID)82701;

        /// <summary>
        /// 表达方式简易
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA_BUTTON_SIMPLE_EXPRESSION = (GXW3StringID)82702;

        /// <summary>
        /// 表达方式详细
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_BUTTON_DETAILED_EXPRESSION = (GXW3StringID)82703;

        /// <summary>
        /// 表达方式详细
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_BUTTON_REPRESENTATION_SETTING = (GXW3StringID)82704;

        /// <summary>
        /// 轨迹数据修正
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_BUTTON_TRAJECTORY_EXPRESSION = (GXW3StringID)82705;

        /// <summary>
        /// 设定用标题项目
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_LABLE_TITLESETTINGITEM = (GXW3StringID)82706;

        /// <summary>
        /// 境界显示设定
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_LABLE_TitlEGUIDENCE = (GXW3StringID)82707;

        /// <summary>
        /// 设定说明
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_SETTING_EXPRESS = (GXW3StringID)82708;

        /// <summary>
        /// 非表示设定
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_SETTING_NONREPRESENTATION = (GXW3StringID)82709;

        /// <summary>
        /// 移转登录
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_JUMP_TITLE = (GXW3StringID)82710;

        /// <summary>
        /// 登录范围1~99
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_JUMP_RANGE = (GXW3StringID)82711;

        /// <summary>
        /// 跳转No
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_JUMP_LABLEJUMPNO = (GXW3StringID)82712;

        /// <summary>
        /// 设定为    
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_JUMP_LABLESTR = (GXW3StringID)82713;


        /// <summary>
        /// 移转按钮
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_JUMP_BUTTON_JUMP = (GXW3StringID)82714;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_JUMP_BUTTON_CLOSE = (GXW3StringID)82715;

        /// <summary>
        /// 涉及一下对象
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_JUMP_GOBEYOND = (GXW3StringID)82716;


        /// <summary>
        /// WndPathData消息标题
        /// </summary>
        public const GXW3StringID IDS_PARAM_COMMON_MESSAGE_TITLE_NAME = (GXW3StringID)82717;

        /// <summary>
        /// WndPathData消息内容
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_MESSBOX = (GXW3StringID)82718;

        /// <summary>
        /// 菜单条数超过安装上限
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_NUM_OVER = (GXW3StringID)82719;


        /// <summary>
        /// 计算错误
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_CTLR_ERROR = (GXW3StringID)82720;

        /// <summary>
        /// 数值超范围错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILE_DATA_RANGE_ERROR_MSG = (GXW3StringID)82721;

        /// <summary>
        /// 转移No
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_JUMP_NO = (GXW3StringID)82722;
        
        /// <summary>
        /// 显示设定波形线
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_WAVE_LINE = (GXW3StringID)82723;
        #endregion

        #region 简易表达，详细表达
        /// <summary>
        /// 文件菜单 显示表现
        /// </summary>
        public const GXW3StringID IDS_DISPSETTING = (GXW3StringID)82724;
        #endregion

        #region

        /// <summary>
        /// マターンコモン.应用名称
        /// </summary>
        public const GXW3StringID IDS_COMMON_APP_NAME = (GXW3StringID)82725;

        #endregion

        #region 路径数值输入部分的消息
        /// <summary>
        /// 输入上下限检查内容(PATH，切割机)
        /// </summary>
        public const GXW3StringID IDS_PROFILE_DATA_INPUT_ERROR_MSG = (GXW3StringID)82726;


        /// <summary>
        /// 输入决数的消息
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_INPUT_DEC = (GXW3StringID)82727;

        /// <summary>
        /// 输入小数点的消息
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_INPUT_DEC_PERIOD = (GXW3StringID)82728;

        /// <summary>
        /// "输入小数点和+-的消息"
        /// </summary>

        public const GXW3StringID IDS_PAPAM_PATHDATA_INPUT_DEC_PERIOD_SIGN = (GXW3StringID)82729;

        /// <summary>
        /// "指数表示不可输入的消息"
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_INPUT_SCIENTIFIC_NOTATION = (GXW3StringID)82730;




        /// <summary>
        ///值 不带小数点的信息
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_FORMAT_NO_DOT = (GXW3StringID)82731;

        /// <summary>
        /// 価 带小数点含的信息
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_FORMAT_HAS_DOT = (GXW3StringID)82732;

        /// <summary>
        /// 带大小 范围
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_RANGE = (GXW3StringID)82733;

        /// <summary>
        /// 数值小数位超位错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILE_DATA_VALID_DIGITS_OVER_ERROR_MSG = (GXW3StringID)82734;

        /// <summary>
        /// 値 円中心值 不等于 半径 
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_RANGE_EQUAL = (GXW3StringID)82735;

        /// <summary>
        /// 设定标题名
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_SETTING_TITLENAME = (GXW3StringID)82736;

        /// <summary>
        /// 设履路径
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_SETTING_PATH = (GXW3StringID)82737;
      


        #endregion
        #endregion

        #region 凸轮

        /// <summary>
        /// 凸轮插补方法 CV
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_CV = (GXW3StringID)82900;

        /// <summary>
        /// 凸轮插补方法 PRB
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_PRB = (GXW3StringID)82901;

        /// <summary>
        /// 凸轮插补方法 5PAR
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_5P = (GXW3StringID)82902;

        /// <summary>
        /// 凸轮插补方法 SWH
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_SH = (GXW3StringID)82903;

        /// <summary>
        /// 凸轮插补方法 5CY
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_CY = (GXW3StringID)82904;

        /// <summary>
        /// 凸轮插补方法 MNT
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_MT = (GXW3StringID)82905;

        /// <summary>
        /// 凸轮插补方法 MNS
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_MS = (GXW3StringID)82906;

        /// <summary>
        /// 凸轮插补方法 MCV
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_MCV = (GXW3StringID)82907;

        /// <summary>
        /// 凸轮插补方法 TRP
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_TRP = (GXW3StringID)82908;

        /// <summary>
        /// 凸轮插补方法 ITRP
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_ITRP = (GXW3StringID)82909;

        /// <summary>
        /// 凸轮插补方法 PS
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_PS = (GXW3StringID)82910;

        /// <summary>
        /// 凸轮插补方法 IPS
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_IPS = (GXW3StringID)82911;

        /// <summary>
        /// 间隔增加ボタン
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_MENU_ADD = (GXW3StringID)82912;

        /// <summary>
        /// 间隔删除ボタン
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_MENU_DELETE = (GXW3StringID)82913;

        /// <summary>
        /// グリッド見出し：区間NO
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_COL_NO = (GXW3StringID)82914;

        /// <summary>
        /// 右键菜单：追加
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_MENU_ADD = (GXW3StringID)82915;

        /// <summary>
        /// 右键菜单：削除
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_MENU_DELETE = (GXW3StringID)82916;


        /// <summary>
        /// グリッド見出し：挿入点始点
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_START_POS = (GXW3StringID)82918;

        /// <summary>
        /// グリッド見出し：挿入点終点
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_END_POS = (GXW3StringID)82919;

        /// <summary>
        /// グリッド見出し：行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_STROKE = (GXW3StringID)82920;

        /// <summary>
        /// グリッド見出し：曲線種類
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_CURVE_TYPE = (GXW3StringID)82921;

        /// <summary>
        /// 単位空白
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_BLANK = (GXW3StringID)82922;

        /// <summary>
        /// 単位百分比
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_PERCENT = (GXW3StringID)82923;

        /// <summary>
        /// 単位mm
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_MM = (GXW3StringID)82924;

        /// <summary>
        /// 単位um
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_UM = (GXW3StringID)82925;

        /// <summary>
        /// 単位inch
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_INCH = (GXW3StringID)82926;

        /// <summary>
        /// 単位pulse
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_PULSE = (GXW3StringID)82927;

        /// <summary>
        /// 単位degree
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_DEGREE = (GXW3StringID)82928;

        /// <summary>
        /// 単位min
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_MIN = (GXW3StringID)82929;

        /// <summary>
        ///単位s
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_S = (GXW3StringID)82930;

        /// <summary>
        //単位ms
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_MS = (GXW3StringID)82931;

        /// <summary>
        /// 単位us
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_US = (GXW3StringID)82932;

        /// <summary>
        /// 単位ns
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_NS = (GXW3StringID)82933;


        /// <summary>
        /// 凸轮详细和设定画面 插入点No的抬头
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_POINT_TITLE_TAB_NO = (GXW3StringID)82934;

        /// <summary>
        /// 凸轮详细和设定画面 插入点1サイクル的抬头
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_POINT_TITLE_1CYCLE = (GXW3StringID)82935;

        /// <summary>
        /// 凸轮详细和设定画面 插入点行程的抬头
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_POINT_TITLE_STROKE = (GXW3StringID)82936;

        /// <summary>
        /// 凸轮详细和设定画面 插入点速度的抬头
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_POINT_TITLE_VEL = (GXW3StringID)82937;

        /// <summary>
        /// 凸轮详细和设定画面 插入点加速度的抬头
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_POINT_TITLE_ACC = (GXW3StringID)82938;

        /// <summary>
        /// 凸轮详细和设定画面 插入点加速度的抬头
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_POINT_TITLE_JERK = (GXW3StringID)82939;

        /// <summary>
        /// 凸轮详细和设定画面 插入点補間方法的抬头
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_POINT_TITLE_INTERPOLAYION = (GXW3StringID)82940;


        /// <summary>
        /// 凸轮详细和设定画面 插入点凸轮补间方法数据的抬头
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_POINT_TITLE_CAMDATA = (GXW3StringID)82941;



        /// <summary>
        /// 表示区间数（7）和于区间（8）的最大区间数（マルチ）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F1 = (GXW3StringID)82942;


        /// <summary>
        /// 果冻源数（5）和于区间（6）的最大区间数
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F2 = (GXW3StringID)82943;

        /// <summary>
        /// 果冻源数（24）和于区间（25）的最大区间数（Ver3.5.2.0以上）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F5 = (GXW3StringID)82944;

        /// <summary>
        /// 果冻源数（9）和于区间（10）的最大区间数（Ver3.6.1.0以降）（I/O增设版）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F6 = (GXW3StringID)82945;

        /// <summary>
        /// 果冻源数（9）和于区间（10）最大区间数（Ver3.6.1.0以降）（I/O増設版、省配線版）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F7 = (GXW3StringID)82946;

        /// <summary>
        /// 表示设定范围小数点以下的位数(3)
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_D = (GXW3StringID)82947;

        /// <summary>
        /// 表示设定位数（+_999_999.999um）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_FORMAT = (GXW3StringID)82948;

        /// <summary>
        /// 显示设置范围"("~")"
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_SET_RANGE_FORMAT = (GXW3StringID)82949;

        /// <summary>
        /// 显示设置范围 "(、um、)"
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_SET_RANGE_FORMAT_UNIT = (GXW3StringID)82950;

        /// <summary>
        /// 显示设定范围 "(um)"
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_SET_FORMAT_UNIT = (GXW3StringID)82951;

        /// <summary>
        /// 模式
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_MODE = (GXW3StringID)82952;

        /// <summary>
        /// 模式Lbl_Mode显示「凸轮曲线」
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_MODE_VAL_CAM_CRV = (GXW3StringID)82953;

        /// <summary>
        /// 表示解析度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_RESOLTION = (GXW3StringID)82954;

        /// <summary>
        /// 设定点数
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_POSITION_COUNT = (GXW3StringID)82955;

        /// <summary>
        /// 设定行程范围的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_STROKE_RANGE = (GXW3StringID)82956;

        /// <summary>
        /// 入力
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_INPUT = (GXW3StringID)82957;

        /// <summary>
        /// 入力信号单位
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_UNIT_INPUT = (GXW3StringID)82958;

        /// <summary>
        /// 1サイクルlbl显示了「1Cyc.」
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLE = (GXW3StringID)82959;

        /// <summary>
        /// 出力
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_OUTPUT = (GXW3StringID)82960;

        /// <summary>
        /// 輸出信号単位
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_UNIT_OUTPUT = (GXW3StringID)82961;

        /// <summary>
        /// 行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_STROKE = (GXW3StringID)82962;

        /// <summary>
        ///Lbl_Change被避免位置
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_CHANGE_POS = (GXW3StringID)82963;

        /// <summary>
        /// Lbl_Change被避免位置、“输入「"、Lbl_Change_Pos_In
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_CHANGE_POS_IN = (GXW3StringID)82964;

        /// <summary>
        /// Lbl_Change离开位置単位
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_CHANGE_POS_OUT = (GXW3StringID)82965;

        /// <summary>
        /// グラフ
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_GRAPH = (GXW3StringID)82966;

        /// <summary>
        ///GroBox_Graph_Type
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_GRAPH_TYPE = (GXW3StringID)82967;

        /// <summary>
        ///Chk_Stroke
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_CHK_STROKE = (GXW3StringID)82968;

        /// <summary>
        ///Chk_Vel' Lbl表示「速度」
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_CHK_VEL = (GXW3StringID)82969;


        /// <summary>
        ///Lbl_Acc_Range的' Lbl「加速度」
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_CHK_ACC = (GXW3StringID)82970;

        /// <summary>
        /// Lbl_Acc_Range的' Lbl「躍度」
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_CHK_JERK = (GXW3StringID)82971;

        /// <summary>
        /// ズーム比
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_ENLARGE_SCALE = (GXW3StringID)82972;

        /// <summary>
        /// Lbl_Zoom_Horz显示「横」
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_HORZ = (GXW3StringID)82973;

        /// <summary>
        /// Lbl_Zoom_Vert显示「縦」
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_VERT = (GXW3StringID)82974;

        /// <summary>
        /// Btn_Reset_Scale标签显示了「比例重置」
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_BTN_RESET_SCALE = (GXW3StringID)82975;

        /// <summary>
        /// グラフ上の
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_POINT = (GXW3StringID)82976;

        /// <summary>
        /// Btn_Point的标签显示了「グラフ上の」
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_BTN_POINT = (GXW3StringID)82977;

        /// <summary>
        /// 凸輪行程線表示
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_STROKE = (GXW3StringID)82978;

        /// <summary>
        /// 曲線詳細
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_CRV_DETAIL = (GXW3StringID)82979;

        /// <summary>
        /// Controls_CmbInterval中间的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_CRV_RANGE = (GXW3StringID)82980;

        /// <summary>
        /// Controls_CmbInterval所述起点设定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_CRV_RANGE_START = (GXW3StringID)82981;

        /// <summary>
        /// Controls_CmbInterval所述最终点设置
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_CRV_RANGE_END = (GXW3StringID)82982;

        /// <summary>
        /// Lbl_Acc_Range标签显示“加速度”
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_ACC_RANGE = (GXW3StringID)82983;

        /// <summary>
        /// Lbl_Acc_Range标签显示“躍度”
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_ACC_RANGE1 = (GXW3StringID)82984;

        /// <summary>
        /// 期間显示““s”“
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_ACC_RANGE2 = (GXW3StringID)82985;

        /// <summary>
        /// lbl请输入范围 标签显示文字“请输入范围”
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_CRV_INPUT_RANGE = (GXW3StringID)82986;

        /// <summary>
        /// 請入力範囲最小
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_CRV_INPUT_RANGE_MIN = (GXW3StringID)82987;

        /// <summary>
        /// 請入力範囲最大
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_CRV_INPUT_RANGE_MAX = (GXW3StringID)82988;

        /// <summary>
        /// 曲線詳細
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_CRV_DETAIL = (GXW3StringID)82989;

        /// <summary>
        /// 引数のControlsに格納されている区間番号の行程を取得します。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_INTERZONE_NO_STROKE = (GXW3StringID)82990;

        /// <summary>
        /// 入力モード
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_MODE_VAL_FREE_SPLINE = (GXW3StringID)82991;

        /// <summary>
        ///Lbl_FreeSpline以下请在范围内设置连续数据
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_FREE_SPLINE = (GXW3StringID)82992;

        /// <summary>
        ///Grobox_FreeSpline_Detail里的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_FREE_SPLINE_DETAIL = (GXW3StringID)82993;

        /// <summary>
        /// Graph-type group caption for the free-spline mode. It continues the cam window block
        /// directly after 82993, and its number must match the string table entry.
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_GRAPH_TYPE_FREE_SPLINE = (GXW3StringID)82994;

        /// <summary>
        /// Graph-type radio option that plots the stroke as a ratio. It uses the number after the
        /// free-spline caption, 82995.
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_RDO_GRAPH_TYPE_STROKE_RATIO = (GXW3StringID)82995;

        /// <summary>
        /// Graph-type radio option for user-set scaling, at 82996. The next identifier, 82997,
        /// starts the straight-line mode label.
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_RDO_GRAPH_TYPE_USER_SETTING = (GXW3StringID)82996;

        /// <summary>
        /// 模式
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_MODE_VAL_STRAIGHT_LINE = (GXW3StringID)82997;


        /// <summary>
        /// 入力モード
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_POINT = (GXW3StringID)82998;

        /// <summary>
        ///GroBox_Input及1cyc~多スプラインループ的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_1CYCLE_INPUT = (GXW3StringID)82999;

        /// <summary>
        /// 出力及iii ~ GroBox_Output行程始点ループ的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_STROKE_OUTPUT = (GXW3StringID)83000;


        /// <summary>
        /// GroBox_Coordinate grobox坐标
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_COORDINATE = (GXW3StringID)83001;

        /// <summary>
        /// 插补点No
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_FLEXGRID_TITLE_POINT_NO = (GXW3StringID)83002;


        /// <summary>
        /// 输入
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_FLEXGRID_TITLE_INPUT = (GXW3StringID)83003;

        /// <summary>
        /// 输出
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_FLEXGRID_TITLE_OUTPUT = (GXW3StringID)83004;


        /// <summary>
        /// 周期最大设定，周期最小设定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_CAM_1CYCLE_MINANDMAX = (GXW3StringID)83005;

        /// <summary>
        /// 周期最小:
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLE_MIN = (GXW3StringID)83006;

        /// <summary>
        /// 周期最大:
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLE_MAX = (GXW3StringID)83007;

        /// <summary>
        /// 圆弧周期长度设定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLE_STROKE = (GXW3StringID)83008;

        /// <summary>
        /// Range label shown next to the one-cycle stroke setting, at 83009. This class uses no
        /// identifier for 83010, and the next one, 1CYCLE_LEN_SET_RANGE, is 83011.
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLE_STROKE_RANGE = (GXW3StringID)83009;


        /// <summary>
        /// 圆弧周期长度设定范围{0～[ 正规長さ ]}如不满足0时会提示错误信息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLE_LEN_SET_RANGE = (GXW3StringID)83011;

        /// <summary>
        /// 行程设定范围
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_STROKE_VAL_SET_RANGE = (GXW3StringID)83012;

        /// <summary>
        /// 手法
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_DATA_METHOD = (GXW3StringID)83013;

        /// <summary>
        /// 区間
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_DATA_METHOD_SECTION = (GXW3StringID)83014;

        /// <summary>
        /// 直線
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_DATA_METHOD_LINE = (GXW3StringID)83015;

        /// <summary>
        /// スプライン
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_DATA_METHOD_SPLINE = (GXW3StringID)83016;

        /// <summary>
        /// 表达方式详细DataEditor.cpp 共通WR消息标题字符
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_TITLE = (GXW3StringID)83017;

        /// <summary>
        /// 凸轮补间数据152015 1402012菜单警告
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_WAR_5_15_1_4_12_02 = (GXW3StringID)83018;

        /// <summary>
        /// 表达方式详细DataEditor.cpp 共通WR消息标题字符
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_ERR_INPUT_RAVGE = (GXW3StringID)83019;

        /// <summary>
        /// 行程图范围输入错误消息（第1行）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_SCOPE_LINE1 = (GXW3StringID)83020;

        /// <summary>
        /// 行程图范围输入错误消息（第2行）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_SCOPE_LINE2 = (GXW3StringID)83021;

        /// <summary>
        /// 表示设定范围位数使用小数点以下的位数表示
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_RANGE_FORMAT = (GXW3StringID)83022;

        /// <summary>
        /// 设定范围顺列错误消息。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_RANGE_ERROR = (GXW3StringID)83023;

        /// <summary>
        /// 设定范围顺列错误消息（区间No
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_RANGE_ERROR_CONTEXT1 = (GXW3StringID)83024;

        /// <summary>
        /// 设定范围顺列错误消息（区间No
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_RANGE_ERROR_CONTEXT2 = (GXW3StringID)83025;

        /// <summary>
        /// 设定范围顺列错误消息（区间No
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_RANGE_ERROR_CONTEXT3 = (GXW3StringID)83026;

        /// <summary>
        /// 设定范围顺列错误消息（区间No
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_RANGE_ERROR_CONTEXT4 = (GXW3StringID)83027;

        /// <summary>
        /// 设定范围顺列错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_RANGE_ERROR_RANGE = (GXW3StringID)83028;

        /// <summary>
        /// 设定范围顺列错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_RANGE_ERROR_RANGE2 = (GXW3StringID)83029;


        #endregion

        #region 数字开关详细和设定

        /// <summary>
        /// 方式
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_METHOD = (GXW3StringID)83064;

        /// <summary>
        /// 范围（START）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_LOWERLIMIT = (GXW3StringID)83065;

        /// <summary>
        /// 范围（END）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_UPPERLIMIT = (GXW3StringID)83066;

        /// <summary>
        /// 模块类型
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MOUDLE_TYPE = (GXW3StringID)83067;

        /// <summary>
        /// 方向
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_DIRECTION = (GXW3StringID)83068;

        /// <summary>
        /// 正方向
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_COMBOX_FORWORDDIRECTION = (GXW3StringID)83069;

        /// <summary>
        /// 负方向
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_COMBOX_REVERSEDIRECTION = (GXW3StringID)83070;

        /// <summary>
        /// 双方向
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_COMBOX_NODIRECTION = (GXW3StringID)83071;

        /// <summary>
        /// 位置（mm）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_COMBOX_POSITION = (GXW3StringID)83072;

        /// <summary>
        /// 时间（min）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_COMBOX_TIME_MIN = (GXW3StringID)83073;

        /// <summary>
        /// 时间（s）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_COMBOX_TIME_S = (GXW3StringID)83074;


        /// <summary>
        /// 时间（ms）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_COMBOX_TIME_MS = (GXW3StringID)83075;


        /// <summary>
        /// 时间（us）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_COMBOX_TIME_US = (GXW3StringID)83076;

        /// <summary>
        /// 时间（ns）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_COMBOX_TIME_NS = (GXW3StringID)83077;

        /// <summary>
        /// STARTEND超出范围错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_STARTEND_ERROR = (GXW3StringID)83078;

        /// <summary>
        /// STARTEND超出范围错误消息（软限位）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_STARTEND_ERROR_CONTEXT1 = (GXW3StringID)83079;

        /// <summary>
        /// STARTEND超出范围错误消息（校正范围）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_STARTEND_ERROR_CONTEXT2 = (GXW3StringID)83080;

        /// <summary>
        /// STARTEND超出范围错误消息（校正范围）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_STARTEND_ERROR_CONTEXT3 = (GXW3StringID)83081;

        /// <summary>
        /// STARTEND超出范围错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_STARTEND_ERROR_CONTEXT4 = (GXW3StringID)83082;

        /// <summary>
        /// 位机超出位置错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_MOUDLE_ERROR = (GXW3StringID)83083;

        /// <summary>
        ///伺服电机的模块类型的消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_MOUDLE_ERROR_CONTEXT1 = (GXW3StringID)83084;

        /// <summary>
        ///伺服电机的模块类型的消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_MOUDLE_ERROR_CONTEXT2 = (GXW3StringID)83085;


        /// <summary>
        ///伺服电机的模块类型的消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_MOUDLE_ERROR_CONTEXT3 = (GXW3StringID)83086;

        /// <summary>
        ///伺服电机的模块类型的消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_MOUDLE_ERROR_CONTEXT4 = (GXW3StringID)83087;


        /// <summary>
        /// 超过最大行数添加错误提示信息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_ADDROW_OVERSTEP_ERROR = (GXW3StringID)83088;

        /// <summary>
        /// 超过最大行数添加错误提示信息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_ADDROW_OVERSTEP_ERROR_CONTEXT1 = (GXW3StringID)83089;

        /// <summary>
        /// 超过最大行数添加错误提示信息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_ADDROW_OVERSTEP_ERROR_CONTEXT2 = (GXW3StringID)83090;

        /// <summary>
        /// 角速度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_REFERENCESPEED = (GXW3StringID)83099;


        /// <summary>
        /// 图表字体大小，这是画面显示切换设置提供一个功能。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRAPH_FONT = (GXW3StringID)83100;

        /// <summary>
        /// 行程图设置时长变化（插入点设定画面出现解析度变更的信息）。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_RESOLVE_RANGE = (GXW3StringID)83101;

        /// <summary>
        /// 行程点时长范围超出消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_GRAPHL_RANGE_ERROR = (GXW3StringID)83102;

        /// <summary>
        /// 行程时间范围错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_MESSAGE_GRAPHL_RANGE_ERROR_CONTEXT = (GXW3StringID)83103;

        /// <summary>
        /// 带省略号"……"
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_STRING_ELLIPSIS_CHARACTER = (GXW3StringID)83104;

        /// <summary>
        /// 省略号符号"…………："
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_STRING_ELLIPSIS_CHARACTER_COLON = (GXW3StringID)83105;

        /// <summary>
        /// 1サイクル的上下限检查（整数部分）的消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_1CYCLE_DECIMAL_OVER = (GXW3StringID)83106;

        /// <summary>
        /// 行程行程上下限检查（整数部分）的消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_INPUT_VALUE_RANGE_OVER = (GXW3StringID)83107;

        /// <summary>
        /// 区间开始行程显示标题的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LABLE_INTERZONENO_STROKE = (GXW3StringID)83108;

        /// <summary>
        /// 果冬源书（8）的最大区间数②
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F3 = (GXW3StringID)83109;

        /// <summary>
        /// 果冬源书（10）的最大区间数②
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F4 = (GXW3StringID)83110;

        /// <summary>
        /// 果冻源数（25）的最大区间数（Ver3.4z以降）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F8 = (GXW3StringID)83111;
        
        /// <summary>
        /// 果冻源数（27）的最大区间数（Ver3.5.2.0以上）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F9 = (GXW3StringID)83112;

        /// <summary>
        /// 果冻源数（12）的最大区间数（Ver3.6.1.0以降）（I/O増設版）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F10 = (GXW3StringID)83113;

        /// <summary>
        /// 果冻源数（12）的最大区间数（Ver3.6.1.0以降）（I/O増設版、省配線版）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F11 = (GXW3StringID)83114;

        /// <summary>
        /// 果冬源书（57）的最大区间数（ Ver3.9.1.0以降 ）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F12 = (GXW3StringID)83115;

        /// <summary>
        /// 果冬源书（2）的最大区间数（ Ver36.2.0以降 ）凸轮数据的表示设定范围小数点以下的位数
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F13 = (GXW3StringID)83116;

        /// <summary>
        /// Space設定範囲小数点以下桁数
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_P_F14 = (GXW3StringID)83117;


        /// <summary>
        /// WND参数设置系市列的GroBox_Param_Set部
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_PARAMETER_SET_GB = (GXW3StringID)83118;

        /// <summary>
        /// 凸轮路径ボタン共通设定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_BTN_TRACK_COMMON_SET = (GXW3StringID)83119;

        #region 曲线数据参照的项目名称栏、内容栏

        /// <summary>
        /// 轨道调整
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_ADJUSTMENT = (GXW3StringID)83122;

        /// <summary>
        /// 速度"
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_VELOCITY = (GXW3StringID)83123;

        /// <summary>
        /// 加速度"
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_ACCELERATE = (GXW3StringID)83124;


        /// <summary>
        /// 凸轮补间方法 5PAR
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_CURVE_5PAR = (GXW3StringID)83125;


        /// <summary>
        /// 凸轮区间数据的自动调整设定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_AJUSTMENT_AUTO = (GXW3StringID)83126;

        /// <summary>
        /// 手动设定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_AJUSTMENT_MANUAL = (GXW3StringID)83127;

        /// <summary>
        /// 单位min'
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_MIN2 = (GXW3StringID)83128;
        /// <summary>
        /// 单位分
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_MIN3 = (GXW3StringID)83129;

        /// <summary>
        /// 単位s'
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_S2 = (GXW3StringID)83130;

        /// <summary>
        /// 单位s 
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_S3 = (GXW3StringID)83131;

        /// <summary>
        /// 端子台成本削減方法，凸轮时间长度功能的显示标题1サイクル
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLETIME = (GXW3StringID)83132;

        /// <summary>
        /// Lbl_1CycleTime时间1サイクル组
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_1CYCLETIME = (GXW3StringID)83133;

        /// <summary>
        /// 1サイクル时间 单位数据中的单位
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLETIMEUNIT = (GXW3StringID)83134;

        /// <summary>
        /// 区间Lbl_InterZoneNo_Velocit标程显示标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LABELE_INTERZONENO_VELOCITY = (GXW3StringID)83135;


        /// <summary>
        /// 区间Lbl_InterZoneNo_Acceleration标程显示标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LABELE_INTERZONENO_ACCELERATE = (GXW3StringID)83136;
        /// <summary>
        /// 単位速度最大值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_VEL_MAX = (GXW3StringID)83137;
        /// <summary>
        /// 単位加速度最大值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_ACC_MAX = (GXW3StringID)83138;
        /// <summary>
        /// 単位躍度最大值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_C1T_MAX = (GXW3StringID)83139;
        #endregion

        /// <summary>
        /// 1きり点だけ行のため表示するときは削除不可のお知らせメッセージ
        /// </summary>
        public const GXW3StringID IDS_WARN_INSERT_LAST_DELETE = (GXW3StringID)83140;


        /// <summary>
        /// 点数的标题切换的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_POINT = (GXW3StringID)83141;

        /// <summary>
        /// スイッチ数的标题切换的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_SWITCH = (GXW3StringID)83142;

        /// <summary>
        /// 区间数的标题切换的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_INTERVAL = (GXW3StringID)83143;

        /// <summary>
        /// 程图设定输入错误消息（利用行程的整数部）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_STROKE_DECIMAL_OVER = (GXW3StringID)83144;

        /// <summary>
        /// 周期躍度最小值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_C1T_MIN = (GXW3StringID)83145;


        /// <summary>
        /// Lbl_1CycleTime_Range标题值的单位带(**~**)的标题。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLETIME_RANGE = (GXW3StringID)83147;

        /// <summary>
        /// クリップボードのパスデータ形式が正しくありません。
        /// </summary>
        public const GXW3StringID IDS_CAM_ERR_INVALID_PASTE_DATA = (GXW3StringID)83148;

        /// <summary>
        /// 行程图输入错误信息（设定画面上点信息检查用）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_FINAL_POINT_MESSAGE_ERROR = (GXW3StringID)83149;

        /// <summary>
        /// 数字スイッチ详细和设定切换时CSV读入时的操作行数超过允许范围错误提示信息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_MESSAGE_EXCEEDMAXROW = (GXW3StringID)83150;

        /// <summary>
        /// 数字スイッチ详细和设定切换时CSV读入时输入范围错误不超过范围的提示信息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_DECIMAL_OVER = (GXW3StringID)83151;

        /// <summary>
        /// 数字开关详细和设定 表达方式简易的情况下粘贴的数据作为小数点以下的位数的有效值的错误处理。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_PASTE_ROUNDDOWN = (GXW3StringID)83152;

        /// <summary>
        /// 表达方式详细和压印设置 输入数插入点行数超出时的错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_ERR_POINT_OVER = (GXW3StringID)83153;

        /// <summary>
        /// 曲线数据参照面板，关闭按钮 显示为“关闭”
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_BUTTON_CLOSE = (GXW3StringID)83154;

        /// <summary>
        /// 带省略号"()"
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_STRING_ELLIPSIS_CHARACTER_BRACKET = (GXW3StringID)83155;

        /// <summary>
        /// 范围":
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_RANGE_COLON = (GXW3StringID)83156;

        /// <summary>
        /// 数字开关详细和设定 Lbl_Position是显示为“位置”
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_LBL_POSITION = (GXW3StringID)83157;

        /// <summary>
        /// 数字开关详细和设定 Lbl_Time是显示为“时间”
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_DIGITAL_SWITCH_LBL_TIME = (GXW3StringID)83158;

        /// <summary>
        /// 凸轮数据表达方式详细的临时保存／保存按钮下侧保存的小数点以下的位数标签
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_DECIMALS_INFORMATION = (GXW3StringID)83159;

        /// <summary>
        /// 圆弧周期长度设定值的范围凸轮详细和设定画面 没有数据时的标题值的单位使用的帯(**～**）的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLE_LEN_VALUE_SET_RANGE = (GXW3StringID)83160;

        /// <summary>
        /// Range label for the per-section velocity, at 83161. It follows the one-cycle length
        /// range text at 83160.
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_INTERZONENO_VELOCITY_RANGE = (GXW3StringID)83161;
        /// <summary>
        /// Range label for the per-section acceleration, at 83162. It directly follows the velocity
        /// range label, and the one-cycle setting range label comes next at 83163.
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_INTERZONENO_ACCELERATE_RANGE = (GXW3StringID)83162;

        /// <summary>
        /// 圆弧周期长度设定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLE_SETTING_RANGE = (GXW3StringID)83163;

        /// <summary>
        /// 最大値’
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_MAX_SETTING_RANGE = (GXW3StringID)83164;

        /// <summary>
        /// 输入输出数据界面中Groupbox控件的标签
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_GROBOX_INPUT_OUTPUT_DATA = (GXW3StringID)83165;

        /// <summary>
        /// 插入点范围分割点没有前面的地址时错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_ERR_INSERT_EXIST = (GXW3StringID)83166;

        /// <summary>
        /// 不支持项目名称栏的输入处理，将项目名称栏的输入设定为初始值也发生错误时的处理
        /// </summary>
        public const GXW3StringID IDS_CAM_ERR_INPUT_DEFAULT_ERROR = (GXW3StringID)83167;

        /// <summary>
        /// ‘なし’（省略する时的文字列）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_UNIT_INPUT_NONE = (GXW3StringID)83168;

        /// <summary>
        /// 最小值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_CYCLE_MIN_RANGE = (GXW3StringID)83169;
        
        /// <summary>
        /// 最大値
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_CYCLE_MAX_RANGE = (GXW3StringID)83170;
        
        /// <summary>
        /// 区间No"+tsHeadder.nCnt行程的"标签显示
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_INTERZONE_NO_STROKE_RANGE = (GXW3StringID)83171;
        
        /// <summary>
        /// 圆弧周期长度的上下值范围curLength
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_1CYCLE_LEN_CUR_SET_RANGE = (GXW3StringID)83172;
        
        /// <summary>
        /// 行程（入力信号単位）设定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_STROKE_SET_RANGE = (GXW3StringID)83173;
        
        /// <summary>
        /// 入力（入力信号単位）的标签显示
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_INPUT_RANGE = (GXW3StringID)83174;
        
        /// <summary>
        /// 出力（入力信号単位）的标签显示标程設定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_LBL_OUTPUT_RANGE = (GXW3StringID)83175;


        #endregion

        #region 路径的通常消息
        #region 插补画面的按钮 “←”的标题
        /// <summary>
        /// 插补画面的按钮 “←”的标题
        /// </summary>
        public const GXW3StringID IDS_IDA_ALPH = (GXW3StringID)83200;

        /// <summary>
        /// 插补画面的按钮 “↑”的标题
        /// </summary>
        public const GXW3StringID IDS_IDA_ALPH_C = (GXW3StringID)83201;

        /// <summary>
        /// 插补画面的按钮 “↓”的标题
        /// </summary>
        public const GXW3StringID IDS_IDA_ALPH_S = (GXW3StringID)83202;

        /// <summary>
        /// 插补画面的按钮 “←”的标题
        /// </summary>
        public const GXW3StringID IDS_IDA_NUM = (GXW3StringID)83203;

        /// <summary>
        /// 插补画面的按钮 “←”的标题
        /// </summary>
        public const GXW3StringID IDS_IDA_NUM_H = (GXW3StringID)83204;

        /// <summary>
        /// 插补画面的按钮 “←”的标题
        /// </summary>
        public const GXW3StringID IDS_IDA_SPACE = (GXW3StringID)83205;

        /// <summary>
        /// 插补画面的按钮 “←”的标题
        /// </summary>
        public const GXW3StringID IDS_IDA_SIGN = (GXW3StringID)83206;

        /// <summary>
        /// 插补画面的按钮 “←”的标题
        /// </summary>
        public const GXW3StringID IDS_IDA_PERIOD = (GXW3StringID)83207;

        /// <summary>
        /// 插补画面的按钮 “←”的标题
        /// </summary>
        public const GXW3StringID IDS_IDA_UNDER = (GXW3StringID)83208;
        
        #endregion

        /// <summary>
        /// 预留的。
        /// </summary>
        public const GXW3StringID IDS_RESERVED = (GXW3StringID)83209;

        #endregion

        #region 切割机

        /// <summary>
        /// 切割机タブ 输入输出数据
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_CAM = (GXW3StringID)83400;

        /// <summary>
        ///解析度 	
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_RESOLUTION = (GXW3StringID)83401;

        /// <summary>
        ///加减速方式 	
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_ACCDEC_METHOD = (GXW3StringID)83402;

        /// <summary>
        ///同步轴长度指定方式 	
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_SYNC_AXIS_LEN_OPTION = (GXW3StringID)83403;

        /// <summary>
        ///同步比例 	
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_SYNC_RATIO = (GXW3StringID)83404;

        /// <summary>
        ///片材料长度	
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_SHEET_LEN = (GXW3StringID)83405;

        /// <summary>
        ///刀具同步宽度	
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_SHEET_SYNC_WIDTH = (GXW3StringID)83406;

        /// <summary>
        ///同步轴长度	
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_SYNC_AXIS_LEN = (GXW3StringID)83407;
            
        /// <summary>
        /// 同步位置修正
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_SYNC_POS_ADJ = (GXW3StringID)83408;

        /// <summary>
        /// 刀具加减速宽度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_ACCEDC_WIDTH = (GXW3StringID)83409;

        /// <summary>
        /// 刀具根数 
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_CUTTER_NUM = (GXW3StringID)83410;

        /// <summary>
        /// 项目名称Header
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_ITEM = (GXW3StringID)83411;

        /// <summary>
        /// 设定值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_SETTING_VALUE = (GXW3StringID)83412;

        /// <summary>
        /// 加减速方式台形
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_COMBOX_ACCDECMETHOD_TAI = (GXW3StringID)83413;

        /// <summary>
        /// 加减速方式S字型
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_COMBOX_ACCDECMETHOD_S = (GXW3StringID)83414;

        /// <summary>
        /// 同步轴长度指定方式垂直径
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_COMBOX_AXISLEN_DIA = (GXW3StringID)83415;

        /// <summary>
        /// 同步轴长度指定方式周长
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_COMBOX_AXISLEN_PERI = (GXW3StringID)83416;

        /// <summary>
        /// 切割机曲线数据的输入检查
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_RANGE_ERROR = (GXW3StringID)83417;

        /// <summary>
        /// 切割机曲线数据的输入检查（解析度）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_RANGE_ERROR_CONTEXT1 = (GXW3StringID)83418;

        /// <summary>
        /// 包括切割机曲线数据的输入检查（加减速方式）加减速方式出界
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_RANGE_ERROR_CONTEXT2 = (GXW3StringID)83419;

        /// <summary>
        /// 切割机曲线数据的输入检查（同步轴长度指定方式）的错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_RANGE_ERROR_CONTEXT3 = (GXW3StringID)83420;

        /// <summary>
        /// 切割机曲线数据的输入检查（刀具根数）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_RANGE_ERROR_CONTEXT4 = (GXW3StringID)83421;

        /// <summary>
        /// 切割机曲线数据的非数值检查
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_NOTNUM_ERROR = (GXW3StringID)83422;

        /// <summary>
        /// 切割机曲线数据的非数值检查（片材料长度）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_NOTNUM_ERROR_CONTEXT1 = (GXW3StringID)83423;

        /// <summary>
        /// 切割机曲线数据的非数值检查（刀具同步宽度）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_NOTNUM_ERROR_CONTEXT2 = (GXW3StringID)83424;

        /// <summary>
        /// 切割机曲线数据的非数值检查（同步轴长度指定情况下垂下径。）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_NOTNUM_ERROR_CONTEXT3 = (GXW3StringID)83425;

        /// <summary>
        /// 切割机曲线数据的非数值检查（刀具加减速宽度）
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_NOTNUM_ERROR_CONTEXT4 = (GXW3StringID)83426;

        /// <summary>
        /// 运算错误。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_CALCULATION_ERROR = (GXW3StringID)83427;
        
        /// <summary>
        /// CAM控制失败。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_CAMMK_ERROR = (GXW3StringID)83428;
        
        /// <summary>
        /// 其它设定错误2
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_OTHER_CALCULATION_CONTEXT1 = (GXW3StringID)83429;

        /// <summary>
        /// 切割机曲线的相对应的轴数超过了最大限制16轴，请确认设定内容。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_MESSAGE_MUC = (GXW3StringID)83430;

        /// <summary>
        /// 信息解析度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_RESOLUTION = (GXW3StringID)83431;
        
        /// <summary>
        /// 信息加减速方式
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_ACCDEC_METHOD = (GXW3StringID)83432;
        
        /// <summary>
        /// 信息同步轴长度指定方式
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_SYNC_AXIS_LEN_OPTION = (GXW3StringID)83433;
        
        /// <summary>
        /// 信息同步比例
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_SYNC_RATIO = (GXW3StringID)83434;
        
        /// <summary>
        /// 信息片材料长度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_SHEET_LEN = (GXW3StringID)83435;
                
        /// <summary>
        /// 消息刀具同步宽度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_SHEET_SYNC_WIDTH = (GXW3StringID)83436;

        /// <summary>
        /// 信息同步轴长度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_SYNC_AXIS_LEN = (GXW3StringID)83437;
        
        /// <summary>
        /// 信息同步位置修正
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_SYNC_POS_ADJ = (GXW3StringID)83438;
        
        /// <summary>
        /// 信息刀具加减速宽度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_ACCEDC_WIDTH = (GXW3StringID)83439;
        
        /// <summary>
        /// 刀具根数 
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_CUTTER_NUM = (GXW3StringID)83440;

        /// <summary>
        /// 信息运算错误
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_CALCULATION_CONTEXT1 = (GXW3StringID)83441;
        
        /// <summary>
        /// 信息最大
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_CALCULATION_RANGE1 = (GXW3StringID)83442;

        /// <summary>
        /// 包含信息前后值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_CALCULATION_RANGE2 = (GXW3StringID)83443;

        /// <summary>
        /// 信息项目名称
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_ITEM_NAME = (GXW3StringID)83444;

        /// <summary>
        /// 切割机曲线数据输入项目名称的项目名Header 它是标头。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_FLEXGRID_GB = (GXW3StringID)83445;

        /// <summary>
        /// 切割机输入数据的GroBox；“详细信息”
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFROMATION_GB = (GXW3StringID)83446;

        /// <summary>
        /// 到y轴限制（mm/s)
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_YSCALE_MAX = (GXW3StringID)83447;

        /// <summary>
        /// 信息的项目名称栏不正确，或者输入和设定的数据不支持插补系统系统第%S轴。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_INFORMATION_CALCULATION_RANGE3 = (GXW3StringID)83448;

        /// <summary>
        /// 周期 ''。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_ROTRAY_CUTTER_SYNC_AXIS_LEN_PERIMETER = (GXW3StringID)83449;
        #endregion

        #region 数据编辑器列表画面
        /// <summary>
        /// 文件树形控件未选择状态的文字列
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_SELECT_FOLDER = (GXW3StringID)84000;

        /// <summary>
        /// 文件树形图所有表示的行
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_ALL_FOLDER = (GXW3StringID)84001;

        /// <summary>
        ///行程图形的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_GRAPH = (GXW3StringID)84010;

        /// <summary>
        /// 参数集的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_PROFILESET = (GXW3StringID)84011;

        /// <summary>
        /// 轨道名的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_PROFILENAME = (GXW3StringID)84012;

        /// <summary>
        /// 设置方法的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_SETMETHOD = (GXW3StringID)84013;

        /// <summary>
        /// 轨迹号题标的的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_TRACK = (GXW3StringID)84014;

        /// <summary>
        /// 分辨率的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_RESOLVE = (GXW3StringID)84015;

        /// <summary>
        /// 备忘录的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_COMMENT = (GXW3StringID)84016;

        /// <summary>
        /// 图形展开区间的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_EXPANDSET = (GXW3StringID)84017;

        /// <summary>
        /// 图形自动扩充的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_AUTOEXPAND = (GXW3StringID)84018;

        /// <summary>
        /// 参数ID的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_PROFILEID = (GXW3StringID)84019;

        /// <summary>
        /// 数据编辑器列表画面共同功能的PathData
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_PATHDATA = (GXW3StringID)84020;

        /// <summary>
        /// 有回答
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_YES = (GXW3StringID)84021;

        /// <summary>
        /// 无回答
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_NO = (GXW3StringID)84022;

        /// <summary>
        /// 条 ”
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_BAR = (GXW3StringID)84023;

        /// <summary>
        /// 行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_STROKE = (GXW3StringID)84024;

        /// <summary>
        /// 连接
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_LINEAR = (GXW3StringID)84025;

        /// <summary>
        /// 区间
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_SECTION = (GXW3StringID)84026;

        /// <summary>
        /// 条
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_SPLINE = (GXW3StringID)84027;

        /// <summary>
        /// 数据编辑器列表画面共同功能的切割机
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_ROTARYCUTTER = (GXW3StringID)84028;

        /// <summary>
        /// 数据编辑器列表画面共同功能的数字开关数据
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_DIGITALCAMSWITCHDATA = (GXW3StringID)84029;

        /// <summary>
        ///操作的相对位置的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_REPOPER = (GXW3StringID)84030;

        /// <summary>
        ///输入绝对坐标点的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_INABSCOORD = (GXW3StringID)84031;

        /// <summary>
        ///输出绝对坐标点的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_OUTABSCOORD = (GXW3StringID)84032;

        /// <summary>
        ///这不好共通功能「○」的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_VALID = (GXW3StringID)84033;

        /// <summary>
        ///数据编辑器列表画面共同功能「-」的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_INVALID = (GXW3StringID)84034;

        /// <summary>
        /// 区间No的表头设置
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_GRID_SECTION_COL_NO = (GXW3StringID)84035;

        /// <summary>
        /// 安装路径数最大 “?”
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_POINT_TITLE_NAME = (GXW3StringID)84036;

        /// <summary>
        /// 共通消息标题
        /// </summary>
        public const GXW3StringID IDS_MSG_COMMON_TITLE = (GXW3StringID)84037;

        /// <summary>
        /// 操作的相对位置的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_MULTIDIMENTION = (GXW3StringID)84038;

        /// <summary>
        /// 不明的轨迹发生消息
        /// </summary>
        public const GXW3StringID IDS_COMMON_UNKNOWN_PROFILE_MSG= (GXW3StringID)84039;

        /// <summary>
        /// 切割机曲线数据的输入检查（同步轴长度指定方式）的非数字检查
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_PRINT_TEXT = (GXW3StringID)84040;

        /// <summary>
        ///这不！倡杜杜共同功能「――――」的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_VALID_ABSOLUTE_COORDINATES= (GXW3StringID)84041;

        /// <summary>
        ///数据编辑器列表画面共同功能「/」的标题字
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_TXT_INVALID_RELATIVE_COORDINATES = (GXW3StringID)84042;

        /// <summary>
        /// 标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_LIST_CAP_TITLE = (GXW3StringID)84043;


        #endregion

        #region 数据编辑器CSV导入、导出
        /// <summary>
        /// 输入CSV文件メニュー
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA__MENU_IMPORT_FROM_CSV = (GXW3StringID)300001;

        /// <summary>
        /// 输出CSV文件メニュー
        /// </summary>
        public const GXW3StringID IDS_PARAM_PATHDATA__MENU_EXPORT_TO_CSV = (GXW3StringID)300002;

        /// <summary>
        /// 请选择CSV文件ファイル选择画面的标题
        /// </summary>
        public const GXW3StringID IDS_PAPAM_PATHDATA_CSVIMPORT_FILEDLGTYTLE = (GXW3StringID)310002;

        /// <summary>
        ///输入CSV文件功能时 数据编辑器轮廓数据应用程序ID（ProfileData）不一致时的错误消息
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_NAVIGATOR_IMPEXP_DATANEW_MSG = (GXW3StringID)310003;
        #endregion

        #region 数据编辑器打印功能
        /// <summary>
        ///轮廓数据的打印标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_HEADER_CALC_PROFILE_DATA = (GXW3StringID)320001;

        /// <summary>
        ///经路数据的打印标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_HEADER_PATH_DATA = (GXW3StringID)320002;

        /// <summary>
        ///凸轮数据打印标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_HEADER_CAM_DATA = (GXW3StringID)320003;

        /// <summary>
        ///切割机数据的打印标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_HEADER_ROTCUTTER = (GXW3StringID)320004;

        /// <summary>
        ///数字开关数据的打印标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_HEADER_DIGITAL_SWITCH = (GXW3StringID)320005;

        /// <summary>
        ///数据编辑器轮廓数据一览的打印标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_HEADER_PROFILE_DATA_LIST = (GXW3StringID)320006;

        /// <summary>
        ///数据编辑器图表的打印标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_HEADER_GRAPH = (GXW3StringID)320007;

        /// <summary>
        ///数据编辑器详细数据的打印标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_HEADER_DETAIL_DATA = (GXW3StringID)320008;

        /// <summary>
        ///轮廓数据一览的标题：名称
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_NAME = (GXW3StringID)320021;

        /// <summary>
        ///轮廓数据一览的标题：方法
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_METHOD = (GXW3StringID)320022;

        /// <summary>
        ///轮廓数据一览的标题：解析度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_RESOLTION = (GXW3StringID)320023;

        /// <summary>
        ///轮廓数据一览的标题：設定点数
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_POSITION_COUNT = (GXW3StringID)320024;

        /// <summary>
        ///轮廓数据一览的标题：启动位置
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_START_POS = (GXW3StringID)320025;

        /// <summary>
        ///轮廓数据一览的标题：备注
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_COMMENT = (GXW3StringID)320026;

        /// <summary>
        ///轮廓数据一览的标题：周期最大值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_1CYCLE_MAX_VALUE = (GXW3StringID)320027;

        /// <summary>
        ///轮廓数据一览的标题：周期最小值的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_1CYCLE_MIN_VALUE = (GXW3StringID)320028;

        /// <summary>
        ///轮廓数据一览、轨道数据的标题：轨道NO
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_TRACK_NUM = (GXW3StringID)320029;

        /// <summary>
        ///轮廓数据一览、轨道数据的标题：片材料数据
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_TRACK_COUNT = (GXW3StringID)320030;

        /// <summary>
        ///轮廓数据一览的标题：各区间段数
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_TRACK_ON_SECTION_COUNT = (GXW3StringID)320031;

        /// <summary>
        ///轮廓数据一览的标题：轨道数据的周期最大值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_TRACK_1CYCLE_MAX_VALUE = (GXW3StringID)320032;

        /// <summary>
        ///轮廓数据一览的标题：轨道数据的周期最小值的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_TRACK_1CYCLE_MIN_VALUE = (GXW3StringID)320033;

        /// <summary>
        ///图表的标题：行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_TITLE_STROKE = (GXW3StringID)320041;

        /// <summary>
        ///图表的标题：速度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_TITLE_VEL = (GXW3StringID)320042;

        /// <summary>
        ///图表的标题：加速度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_TITLE_ACC = (GXW3StringID)320043;

        /// <summary>
        ///图表的标题：躍度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_TITLE_JERK = (GXW3StringID)320044;

        /// <summary>
        ///图表的的图表轴的标题：行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_STROKE = (GXW3StringID)320045;

        /// <summary>
        ///图表的的图表轴的标题：速度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_VEL = (GXW3StringID)320046;

        /// <summary>
        ///图表的图表轴的标题：加速度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_ACC = (GXW3StringID)320047;

        /// <summary>
        ///图表的的图表轴的标题：躍度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_JERK = (GXW3StringID)320048;

        /// <summary>
        ///行程图数据一览、轨道数据的周期大小
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_1CYCLE_SIZE = (GXW3StringID)320049;

        /// <summary>
        ///轨道数据表示设定的切割机方向
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_FORWORDDIRECTION = (GXW3StringID)320101;

        /// <summary>
        ///切割机轨道数据的行程表示设定的图表
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_REVERSEDIRECTION = (GXW3StringID)320102;

        /// <summary>
        ///凸轮轨道数据详细和设定表示设定的行程图
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_SPLINE_TITLE_STROKE = (GXW3StringID)320103;

        /// <summary>
        ///凸轮轨道数据详细和设定表示设置图表的行程值的单位
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_GRAPH_SPLINE_STROKE = (GXW3StringID)320104;

        /// <summary>
        ///轮廓数据一览的标题：模式
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_PRINT_LISTHADER_TITLE = (GXW3StringID)320105;

        /// <summary>
        ///比较打印的GroBox标题输入1
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_BEGINPOINT = (GXW3StringID)320501;

        /// <summary>
        ///比较打印的网格1 的Header起点数
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_ENDPOINT = (GXW3StringID)320502;

        /// <summary>
        ///比较打印的处理一览系GroBox标题输入2
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_STROKEPOINT = (GXW3StringID)320503;

        /// <summary>
        ///比较打印的的网格2的Header曲线的种类（dt_curve)
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_CURVE_TYPE = (GXW3StringID)320504;


        /// <summary>
        ///比较打印的的网格2的Header轨道调整（dt_velocity_adjustment）标题值的章节的标题的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_VELOCITY_ADJUSTMENT = (GXW3StringID)320505;

        /// <summary>
        ///比较打印的的网格2的Header速度（Dt_Velocity）标题值的章节的标题的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_VELOCITY = (GXW3StringID)320506;

        /// <summary>
        ///比较打印的的网格2的Header章节的标题的加速度的调整（dt_acceleratedjustment）标题值は。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_ACCELERATE_ADJUSTMENT = (GXW3StringID)320507;

        /// <summary>
        ///比较打印的网格2的Header加速度的（dt_accelerate）标题值的章节的标题的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_ACCELERATE = (GXW3StringID)320508;

        /// <summary>
        ///比较打印的的网格2的Header凸轮补间方法（dt_curve_p1）标题值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_CURVE_P1 = (GXW3StringID)320509;

        /// <summary>
        ///比较打印的的网格2的Header凸轮补间方法section(dt_curve_p2)标题值的章节的标题的
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_CURVE_P2 = (GXW3StringID)320510;


        /// <summary>
        ///比较打印的的网格2的Header生产率区间的标题值的章节的标题的（dt_acc_l1)
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_ACC_L1 = (GXW3StringID)320511;

        /// <summary>
        ///比较打印的的网格2的Header躍度章节的标题值的章节的标题的（dt_acc_l2)
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_ACC_L2 = (GXW3StringID)320512;

        /// <summary>
        ///比较打印的的网格2的Header的输入的标题值的章节的标题的（dt_input)
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_INPUT = (GXW3StringID)320513;

        /// <summary>
        ///比较打印的的网格2的Header输出的标题值的章节的标题的（dt_output)
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_N_ROWS_OUTPUT = (GXW3StringID)320514;

        /// <summary>
        ///比较打印的网格3的Header 请按数据显示设定的开始点及区间分割点。
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_FLEXGRID_DATA = (GXW3StringID)320515;

        /// <summary>
        ///比较打印的单位系设定
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_SET_FORMAT_UNIT = (GXW3StringID)320516;


        /// <summary>
        ///比较打印的设定显示详细设定的输入的标题行程的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_DATA_MODE = (GXW3StringID)320517;

        /// <summary>
        ///比较打印的的Label一个周期的标题
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_1CYCLETIME = (GXW3StringID)320518;

        /// <summary>
        ///比较打印的单位系输入行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_UNIT_INPUT = (GXW3StringID)320519;

        /// <summary>
        ///比较打印的标题为行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_STROKE = (GXW3StringID)320520;
    
        /// <summary>
        ///比较打印的、标题值区间No的行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_INTERZONENO_STROKE = (GXW3StringID)320521;

        /// <summary>
        ///比较打印的的标题在值区间No速度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_INTERZONENO_VELOCITY = (GXW3StringID)320522;

        /// <summary>
        ///比较打印的、标题值区间No的加速度
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_INTERZONENO_ACCELERATE = (GXW3StringID)320523;

        /// <summary>
        ///比较打印的单位系输出信号行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_UNIT_OUTPUT = (GXW3StringID)320524;

        /// <summary>
        ///比较打印的的标题为设定点数
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARISON_POINT = (GXW3StringID)320525;

        /// <summary>
        ///比较打印的设定显示详细设定的输入的周期
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_1CYCLE_INPUT_UNIT = (GXW3StringID)320526;

        /// <summary>
        ///比较打印的设定显示详设定的输入的行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_STROKE_OUTPUT_UNIT = (GXW3StringID)320527;

        /// <summary>
        ///比较打印的设定显示详细设定的输入的一个周期的设定范围
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_1CYCLE_SETTING_RANGE = (GXW3StringID)320528;

        /// <summary>
        ///比较打印的的值请输入一个周期一个周期的图表的最大值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_1CYCLE_SET_1CYCLE = (GXW3StringID)320529;

        /// <summary>
        ///比较打印的的值请输入行程的图表的最大值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_STROKE_SET_STROKE = (GXW3StringID)320530;

        /// <summary>
        ///比较打印的设定值显示详细设定的输出行程
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_MULTIDIMENTIONAL = (GXW3StringID)320531;

        /// <summary>
        ///比较打印的设定显示详细设定的输入的一个周期的单位值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_1CYCLE_INPUT_SETING_UNIT = (GXW3StringID)320532;

        /// <summary>
        ///比较打印的设定显示详细设定的输入设定范围的范围值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_1CYCLE_INPUT_SETING_RANGE = (GXW3StringID)320533;

        /// <summary>
        ///比较打印的设定显示详细设定的输出值行程设定范围的单位
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_STROKE_OUTPUT_SETING_UNIT = (GXW3StringID)320534;

        /// <summary>
        ///比较打印的设定显示详细设定的输出行程行动设置范围的范围值
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_COMPARIWON_STROKE_OUTPUT_SETING_STROKE = (GXW3StringID)320535;
        #endregion

        #region 数据编辑器打印功能

        /// <summary>
        ///“数字开关一览”画面 输入范围错误
        /// </summary>
        public const GXW3StringID IDS_USERPROFILEDATA_MSG_ERR_OUT_RANGE = (GXW3StringID)330001;

        /// <summary>
        ///保存画面消息的处理。
        /// </summary>
        public const GXW3StringID IDS_USERPROFILEDATA_MSG_INFO_SAVING = (GXW3StringID)330002;

        /// <summary>
        ///凸轮详细和设置参数 上限超过检查时的错误处理
        /// </summary>
        public const GXW3StringID IDS_USERPROFILEDATA_MSG_OVER_WND_CAM_MAX = (GXW3StringID)330003;

        /// <summary>
        /// 数据编辑器共同规定
        /// </summary>
        public const GXW3StringID IDS_USERPROFILEDATA_DLG_VIEW = (GXW3StringID)330004;

        #endregion




        #region 凸轮补间数据显示、拷贝时的单位 

        /// <summary>
        ///单位s、周期均等diameter径用的单位
        /// </summary>
        public const GXW3StringID IDS_IDA_UNIT_SECOND = (GXW3StringID)824560;

        /// <summary>
        ///帯("**/s", *为m)的单位，凸轮曲线的速度，加速度用的单位。
        /// </summary>
        public const GXW3StringID IDS_IDA_UNIT_ACCEL = (GXW3StringID)824561;

        /// <summary>
        ///单位的凸轮曲线的輝度用的单位 		
        /// </summary>
        public const GXW3StringID IDS_IDA_UNIT_JERK = (GXW3StringID)824562;

        #endregion

        /// <summary>
        /// Stroke setting-range text for the cam window. Its value is the six-digit 830010, not a
        /// number in the five-digit 830xx cam block near 1CYCLE_STROKE_RANGE (83009), so the string
        /// table needs an entry under exactly 830010 for this text to load.
        /// </summary>
        public const GXW3StringID IDS_PROFILEDATA_CAM_WND_STROKE_SET_RANGE = (GXW3StringID)830010;
    }
}
