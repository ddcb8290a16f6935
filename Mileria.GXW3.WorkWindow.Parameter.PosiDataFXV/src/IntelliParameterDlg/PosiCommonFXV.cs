/*
 * Defines the shared constants and bit tests for positioning data: limits for data numbers, unit
 * and pattern codes, two numbering schemes for control modes, and error-code helpers. The CTRL_*
 * codes from 1 to 133 are small sequential numbers, while the CTRL_TYPE_* words pack nibbles for
 * category (bits 24-27), addressing (bits 12-15), speed mode (bits 8-11), other-command kind (bits
 * 4-7) and axis count (bits 0-3). The static IS_CTRL_* methods mask one nibble of a packed word
 * and compare it, so they are meaningful only on the packed form. MK_ERROR and MK_WARNING put a
 * level prefix on a detail code that GET_DETAIL_ERROR takes back out.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
#region enum
  public class PosiCommonFXV
  {
		//Define
		public const int MAX_PARSE_NUM		=600;
    /// <summary>
    /// Valid position data numbers run from POSI_DATA_NO_MIN_VALUE 1 to POSI_DATA_NO_MAX_VALUE 600
    /// inclusive, the same count as MAX_PARSE_NUM.
    /// </summary>
    public const int POSI_DATA_NO_MAX_VALUE = 600;
    public const int POSI_DATA_NO_MIN_VALUE = 1;
    public const int NO_AITE_AXIS			  =0;

    // ADVC上の単位
    public const int UNIT_MM				=0;
    public const int UNIT_INCH				=1;
    public const int UNIT_DEGREE			=2;
    public const int UNIT_PLS				=3;

    // FX1上の押し方
    public const int PATTERN_END		    =0;
    public const int PATTERN_CSC		    =1;	// 接続
    public const int PATTERN_LOC	    	=3;

    //CTRL
		// for Lin,Cir
		// 直線・速度一定
		public const int CTRL_A_LINE_1			=1;
		public const int CTRL_I_LINE_1			=2;
		public const int CTRL_FEED_1			=3;
		public const int CTRL_V_FWD1			=4;
		public const int CTRL_V_RVS1			=5;

		public const int CTRL_VP_FWD			=6;
		public const int CTRL_VP_RVS			=7;
	
		public const int CTRL_PV_FWD			=8;
		public const int CTRL_PV_RVS			=9;

		// 直線
		public const int CTRL_A_LINE_2			=10;
		public const int CTRL_I_LINE_2			=11;
		public const int CTRL_FEED_2			=12;

		public const int CTRL_A_ARC_MP			=13;
		public const int CTRL_I_ARC_MP			=14;
		public const int CTRL_A_ARC_RGT			=15;
		public const int CTRL_A_ARC_LFT			=16;
		public const int CTRL_I_ARC_RGT			=17;
		public const int CTRL_I_ARC_LFT			=18;
	
		public const int CTRL_V_FWD2			=19;
		public const int CTRL_V_RVS2			=20;

		// 直線・円弧用ペアー３
		public const int CTRL_A_LINE_3			=21;
		public const int CTRL_I_LINE_3			=22;
		public const int CTRL_FEED_3			=23;

		public const int CTRL_V_FWD3			=24;
		public const int CTRL_V_RVS3			=25;

		// 直線・円弧用ペアー４
		public const int CTRL_A_LINE_4			=26;
		public const int CTRL_I_LINE_4			=27;
		public const int CTRL_FEED_4			=28;

		public const int CTRL_V_FWD4			=29;
		public const int CTRL_V_RVS4			=30;
	
		// 螺旋補間
		public const int CTRL_A_HELI			=32;
		public const int CTRL_I_HELI			=33;
		public const int CTRL_A_HELI_RGT		=34;
		public const int CTRL_A_HELI_LFT		=35;
		public const int CTRL_I_HELI_RGT		=36;
		public const int CTRL_I_HELI_LFT		=37;

		// その他
		public const int CTRL_NOP 			    =128;
		public const int CTRL_POS 	 		    =129;
		public const int CTRL_JUMP	    		=130;
		public const int CTRL_FOR		    	=131;
		public const int CTRL_NEXT			    =132;
		// 走行グラフの単発運転（速度・移動量・加減速時間から描く加速制御）: not a stored control code
		public const int CTRL_KASOKU			    =133;
  
    //M-CODE出力タイミング
    public const int M_ON_WITH              =0;
    public const int M_ON_AFTER             =1;
    //速度切り換え
    public const int V_CHANGE_S             =0;
    public const int V_CHANGE_P             =1;
    //回転角度指定の有効化
    public const int DEGREE_DISABLE         =0;
    public const int DEGREE_ENABLE          =1;

		/// <summary>
		/// Category nibble (mask 0x0f000000), compared exactly by IS_CTRL_POSI, IS_CTRL_CIRCUL and
		/// the other category tests. A sequential code such as CTRL_A_LINE_1 = 1 has 0 here, so
		/// every category test returns false on it.
		/// </summary>
		public const int TYPE_POSI				=0x01000000;
		public const int TYPE_CIRCULAR			=0x02000000;
		public const int TYPE_SPEED				=0x03000000;
		public const int TYPE_SWITCH			=0x04000000;
		public const int TYPE_ETC				=0x05000000;
		public const int TYPE_HELICAL			=0x06000000;

		/// <summary>
		/// Addressing nibble (mask 0x0000f000) tested by IS_CTRL_ABS and IS_CTRL_INC_FEED; a word
		/// with 0 here satisfies neither.
		/// </summary>
		public const int TYPE_ABS				=0x00001000;
		public const int TYPE_INC_FEED			=0x00002000;

		public const int TYPE_VF_VR				=0x00000100;
		public const int TYPE_VPF_VPR			=0x00000200;
		public const int TYPE_PVF_PVR			=0x00000300;

		// For PosiData.ctrl
		public const int CTRL_ETC_NOP			=0x00000010;
		public const int CTRL_ETC_POS			=0x00000020;
		public const int CTRL_ETC_JUMP			=0x00000030;
		public const int CTRL_ETC_LOOP			=0x00000040;
		public const int CTRL_ETC_LEND			=0x00000050;
	
		/// <summary>
		/// Axis count in bits 0-3, from 1 to 4; this is the nibble IS_CTRL_HOKAN and IS_CTRL_I1 to
		/// IS_CTRL_I4 read.
		/// </summary>
		public const int CTRL_AXIS1				=0x00000001;
		public const int CTRL_AXIS2				=0x00000002;
		public const int CTRL_AXIS3				=0x00000003;
		public const int CTRL_AXIS4				=0x00000004;

		public const int CTRL_TYPE_NONE			=0x00000000;
		/// <summary>
		/// Composite words are sums of non-overlapping nibbles, so + acts as bitwise OR. Example:
		/// CTRL_TYPE_ABS1 = 0x01000000 + 0x00001000 + 0x00000001 = 0x01001001, which passes
		/// IS_CTRL_POSI, IS_CTRL_ABS and IS_CTRL_I1.
		/// </summary>
		public const int CTRL_TYPE_ABS1			=(TYPE_ABS+TYPE_POSI+CTRL_AXIS1);
		public const int CTRL_TYPE_INC1_FEED1	=(TYPE_INC_FEED+TYPE_POSI+CTRL_AXIS1);
		public const int CTRL_TYPE_VF1_VR1		=(TYPE_VF_VR+TYPE_SPEED+CTRL_AXIS1);
		/// <summary>
		/// Both switching modes use the TYPE_SWITCH category, not TYPE_SPEED, so IS_CTRL_SPEED is
		/// false for them and IS_CTRL_VPF_VPR or IS_CTRL_PVF_PVR tells them apart.
		/// </summary>
		public const int CTRL_TYPE_VPF_VPR		=(TYPE_VPF_VPR+TYPE_SWITCH+CTRL_AXIS1);
		public const int CTRL_TYPE_PVF_RVR		=(TYPE_PVF_PVR+TYPE_SWITCH+CTRL_AXIS1);

		public const int CTRL_TYPE_ABS2			=(TYPE_ABS+TYPE_POSI+CTRL_AXIS2);
		public const int CTRL_TYPE_INC2_FEED2	=(TYPE_INC_FEED+TYPE_POSI+CTRL_AXIS2);
		/// <summary>
		/// Both circular words carry axis count 2, so IS_CTRL_HOKAN and IS_CTRL_I2 are true for
		/// them.
		/// </summary>
		public const int CTRL_TYPE_CIRCULAR_ABS	=(TYPE_ABS+TYPE_CIRCULAR+CTRL_AXIS2);
		public const int CTRL_TYPE_CIRCULAR_INC	=(TYPE_INC_FEED+TYPE_CIRCULAR+CTRL_AXIS2);
		public const int CTRL_TYPE_VF2_VR2		=(TYPE_VF_VR+TYPE_SPEED+CTRL_AXIS2);

		public const int CTRL_TYPE_ABS3			=(TYPE_ABS+TYPE_POSI+CTRL_AXIS3);
		public const int CTRL_TYPE_INC3_FEED3	=(TYPE_INC_FEED+TYPE_POSI+CTRL_AXIS3);
		public const int CTRL_TYPE_VF3_VR3		=(TYPE_VF_VR+TYPE_SPEED+CTRL_AXIS3);

		public const int CTRL_TYPE_HELICAL_ABS	=(TYPE_ABS+TYPE_HELICAL+CTRL_AXIS3);
		public const int CTRL_TYPE_HELICAL_INC	=(TYPE_INC_FEED+TYPE_HELICAL+CTRL_AXIS3);

		public const int CTRL_TYPE_ABS4			=(TYPE_ABS+TYPE_POSI+CTRL_AXIS4);
		public const int CTRL_TYPE_INC4_FEED4	=(TYPE_INC_FEED+TYPE_POSI+CTRL_AXIS4);
		public const int CTRL_TYPE_VF4_VR4		=(TYPE_VF_VR+TYPE_SPEED+CTRL_AXIS4);

		/// <summary>
		/// Other-command kinds sit in bits 4-7, leaving the axis nibble 0: CTRL_TYPE_JUMP =
		/// 0x05000000 + 0x30 = 0x05000030, so IS_CTRL_ETC is true while IS_CTRL_HOKAN and
		/// IS_CTRL_I1 to IS_CTRL_I4 are all false.
		/// </summary>
		public const int CTRL_TYPE_NOP			=(TYPE_ETC+CTRL_ETC_NOP);
		public const int CTRL_TYPE_POS			=(TYPE_ETC+CTRL_ETC_POS);
		public const int CTRL_TYPE_JUMP			=(TYPE_ETC+CTRL_ETC_JUMP);
		public const int CTRL_TYPE_LOOP			=(TYPE_ETC+CTRL_ETC_LOOP);
		public const int CTRL_TYPE_LEND			=(TYPE_ETC+CTRL_ETC_LEND);

    // AXIS定義追加
    public const uint NO_AXIS               =0xffffffff;

    // パターン抜き識別用
    public const uint POSIPATTERN_NODISP    =0xffffffff;
    #region モニタ転送エラー詳細コード
    /// <summary>
    /// Numbered 0 to 5 by declaration order; these detail values fit in the low 16 bits that
    /// GET_DETAIL_ERROR extracts.
    /// </summary>
    public enum MonitorErrorCodeDetail : int
    {
        SUCCESS = 0,                //正常終了
        ERR_MEMORY_ERR,             //メモリ確保エラー
        ERR_PARAMETER_ERR,          //パラメータエラー
        ERR_DECIMAL_RANGE,          //小数点範囲外
        ERR_INPUT_RANGE,            //入力値範囲外
        ERR_INPUT_ILLEGAL,          //入力不正
    }
    #endregion
    //エラー、チェックエラーファンクションワークの追加
    private const ulong APP_ERR = 0x8F000000UL;
    /// <summary>
    /// LEVEL_ERORR_ERR differs from APP_ERR only in bit 23 (0x00800000), which is what separates an
    /// MK_ERROR result from an MK_WARNING result.
    /// </summary>
    private const ulong LEVEL_ERORR_ERR = 0x8F800000UL;
    private const ulong LEVEL_WARNING_ERR = 0x8F000000UL;
		public const int INT_MIN = -2147483648;
		public const int INT_MAX =  2147483647;

    /// <summary>
    /// SRCH_AXIS_MAX shares the value 4 with SRCH_AXIS4, making it the inclusive upper bound of
    /// axis numbers 1 to 4.
    /// </summary>
    public enum SRCH_AXIS_NO : int
    {
        SRCH_AXIS1 = 1,
        SRCH_AXIS2 = 2,
        SRCH_AXIS3 = 3,
        SRCH_AXIS4 = 4,
        SRCH_AXIS_MAX = 4,
    }

		public const string	IDS_VALUE0		          = "{0:f0}";
		/// <summary>
		/// A format string that builds a format string: string.Format(IDS_VALUE1, 3) yields
		/// "{0:f3}", which then prints a number with three decimals; IDS_VALUE0 is the fixed
		/// zero-decimal case.
		/// </summary>
		public const string	IDS_VALUE1		          = "{{0:f{0}}}";

		//function
    /// <summary>
    /// 位置生成を表す形式かどうか 
    /// </summary>
		public static bool	IS_CTRL_POSI(uint s)	      	{		if ( (s&0x0f000000) != TYPE_POSI )		return false;			return true;	}
    /// <summary>
    /// 円弧生成を表す形式かどうか
    /// </summary>
    public static bool  IS_CTRL_CIRCUL(uint s)         { if ((s & 0x0f000000) != TYPE_CIRCULAR)   return false; return true; }
		public static bool	IS_CTRL_SPEED(uint s)      	{		if ( (s&0x0f000000) != TYPE_SPEED )		return false;			return true;	}
		public static bool	IS_CTRL_SWITCH(uint s)      {		if ( (s&0x0f000000) != TYPE_SWITCH )		return false;			return true;	}
		public static bool	IS_CTRL_ETC(uint s)					{		if ( (s&0x0f000000) != TYPE_ETC )			return false;			return true;	}
		public static bool	IS_CTRL_HELICAL(uint s)			{		if ( (s&0x0f000000) != TYPE_HELICAL )	return false;		  return true;	}

		public static bool	IS_CTRL_ABS(uint s)					{		if ( (s&0x0000f000) != TYPE_ABS )			return false;			return true;	}
		public static bool	IS_CTRL_INC_FEED(uint s)		{		if ( (s&0x0000f000) != TYPE_INC_FEED )return false;		  return true;	}

		public static bool	IS_CTRL_VPF_VPR(uint s)			{		if ( (s&0x00000f00) != TYPE_VPF_VPR ) 		return false;		  return true;	}
		public static bool	IS_CTRL_PVF_PVR(uint s)			{		if ( (s&0x00000f00) != TYPE_PVF_PVR ) 		return false;		  return true;	}
		public static bool	IS_CTRL_VF_VR(uint s)				{		if ( (s&0x00000f00) != TYPE_VF_VR )			return false;			return true;	}

		/// <summary>
		/// True only for axis counts 2, 3 and 4; a count of 0 or 1 returns false. It does not look
		/// at the category nibble.
		/// </summary>
		public static bool	IS_CTRL_HOKAN(uint s)				{		if ( (s&0x0000000f) <  2 )					return false;		  if ( (s&0x0000000f) >  4 )					return false;		return true;  }
		public static bool	IS_CTRL_I1(uint s)					{		if ( (s&0x0000000f) != 1 )					return false;			return true;	}
    public static bool  IS_CTRL_I2(uint s)          { if ((s & 0x0000000f) != 2)   return false; return true; }
    public static bool  IS_CTRL_I3(uint s)          { if ((s & 0x0000000f) != 3)   return false; return true; }
    public static bool  IS_CTRL_I4(uint s) { if ((s & 0x0000000f) != 4) 	return false;	return true; }

    /// <summary>
    /// Example: MK_ERROR of ERR_INPUT_RANGE (4) gives 0x8F800000 | 4 = 0x8F800004, GET_DETAIL_ERROR
    /// returns 4 again by keeping the low 16 bits, and MK_WARNING of the same code gives
    /// 0x8F000004.
    /// </summary>
    public static ulong MK_ERROR(ulong s) { return (LEVEL_ERORR_ERR | s); }
    public static ulong MK_WARNING(ulong s) { return (APP_ERR | s); }
    public static ulong GET_DETAIL_ERROR(ulong s) { return (s & 0xffff); }
  }
  #endregion
}
