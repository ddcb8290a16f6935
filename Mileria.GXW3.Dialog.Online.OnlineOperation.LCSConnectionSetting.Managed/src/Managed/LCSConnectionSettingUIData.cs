/*
 * Holds the unit and base layout of a system for the connection-setting dialog and decides whether
 * two such layouts match. Comparison flows downward: SystemData picks the base-type or base-less
 * variant by IsBaseLess, SystemInfoBaseType checks the base count and each used base before the
 * 128 unit slots, and every slot comes down to UnitInfo.Equals, which compares only series and a
 * rounded unit code. The rounding tables let related codes count as the same unit. CPUInfo and
 * LCSGridView add code tests and label text for the grid.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.LCSConnectionSetting.Managed
{
    /// <summary>
    /// ユニット情報
    /// </summary>
    public class UnitInfo
    {
        /// <summary>
        /// シリーズID
        /// </summary>
        public byte Series;
        /// <summary>
        /// ユニットコード
        /// </summary>
        public UInt16 Code;
        /// <summary>
        /// 拡張ユニットコード
        /// </summary>
        public UInt16 ExCode;
        /// <summary>
        /// ユニット名
        /// </summary>
        public string Name;
        /// <summary>
        /// スロット番号
        /// </summary>
        public Byte Slot;
        /// <summary>
        /// 0:ユニットの交換属性設定
        /// 1:ユニットの起動属性設定
        /// 2:未設定
        /// </summary>
        public bool IsStartup;
        /// <summary>
        /// 装着有無
        /// </summary>
        public bool IsEmpty;
        /// <summary>
        /// スロットを利用しているか
        /// </summary>
        public bool IsSlaveSlot;

        /// <summary>
        /// ユニット情報比較
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>true:一致/ false:不一致</returns>
        public bool Equals(UnitInfo obj)
        {
            // シリーズ不一致の場合は比較終了
            if(this.Series != obj.Series)
            {
                // Units of different series never match, even when their codes coincide; obj must
                // be non-null, since its Series is read first.
                return false;
            }

            // シリーズ毎に比較関数を変更(現状は2パターンのみ)
            switch(this.Series)
            {
                // Series 0 compares codes through the first rounding table and series 1 through
                // the second; any other series returns false, so two identical units of such a
                // series do not count as equal. ExCode, Name, Slot and the flags are never
                // consulted.
                case 0:
                    return _equals_r(obj);
                case 1:
                    return _equals_q(obj);
                default:
                    return false;
            }
        }

        /// <summary>
        /// ユニットコードを丸め込んだデータで比較
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool _equals_r(UnitInfo obj)
        {
            // Both codes are rounded before comparing, so for example 0x6009 and 0x6008 both
            // become 0x6003 and match, while 0x6009 and 0x6005 become 0x6003 and 0x6000 and do
            // not.
            return (this._get_compare_code_r(this.Code) == this._get_compare_code_r(obj.Code));
        }

        /// <summary>
        /// ユニットコードを丸め込んだデータで比較
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private bool _equals_q(UnitInfo obj)
        {
            // Same scheme with the second table: 0x4015 rounds to 0x4014 and so equals 0x4014, and
            // 0xC342 and 0xC343 both round to 0xC340.
            return (this._get_compare_code_q(this.Code) == this._get_compare_code_q(obj.Code));
        }

        /// <summary>
        /// コード比較を丸め込んだコードを返す
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private UInt16 _get_compare_code_r(UInt16 code)
        {
            // Starts from the input, so any code without a case is returned unchanged and compared
            // as is.
            UInt16 rc = code;
            // Each case maps a code to a smaller code it is treated as; several codes can share
            // one target, such as 0x6041, 0x6042 and 0x6043 all becoming 0x6040. No target is
            // itself a case label, so rounding twice gives the same result.
            switch(code)
            {
                case 0x4861:
                    rc = 0x4860;
                    break;
                case 0x4862:
                    rc = 0x4860;
                    break;
                case 0x6005:
                    rc = 0x6000;
                    break;
                case 0x6006:
                    rc = 0x6001;
                    break;
                case 0x6007:
                    rc = 0x6002;
                    break;
                case 0x6008:
                    rc = 0x6003;
                    break;
                case 0x6009:
                    rc = 0x6003;
                    break;
                case 0x600A:
                    rc = 0x6003;
                    break;
                case 0x6010:
                    rc = 0x600F;
                    break;
                case 0x6025:
                    rc = 0x6020;
                    break;
                case 0x6026:
                    rc = 0x6021;
                    break;
                case 0x6027:
                    rc = 0x6022;
                    break;
                case 0x6028:
                    rc = 0x6023;
                    break;
                case 0x6029:
                    rc = 0x6023;
                    break;
                case 0x6041:
                    rc = 0x6040;
                    break;
                case 0x6042:
                    rc = 0x6040;
                    break;
                case 0x6043:
                    rc = 0x6040;
                    break;
                case 0x6061:
                    rc = 0x6060;
                    break;
                case 0x6062:
                    rc = 0x6060;
                    break;
                case 0x6063:
                    rc = 0x6060;
                    break;
                case 0x60A4:
                    rc = 0x60A0;
                    break;
                case 0x60A5:
                    rc = 0x60A1;
                    break;
                case 0x60A6:
                    rc = 0x60A2;
                    break;
                case 0x60A7:
                    rc = 0x60A3;
                    break;
                case 0x60AC:
                    rc = 0x60A8;
                    break;
                case 0x60AD:
                    rc = 0x60A9;
                    break;
                case 0x60AE:
                    rc = 0x60AA;
                    break;
                case 0x60AF:
                    rc = 0x60AB;
                    break;
                case 0x6211:
                    rc = 0x6210;
                    break;
                case 0x6641:
                    rc = 0x6640;
                    break;
                case 0x6642:
                    rc = 0x6640;
                    break;
                case 0x6804:
                    rc = 0x6800;
                    break;
                case 0x6805:
                    rc = 0x6801;
                    break;
                case 0x6822:
                    rc = 0x6820;
                    break;
                case 0x6823:
                    rc = 0x6820;
                    break;
                case 0x6824:
                    rc = 0x6820;
                    break;
                case 0x6841:
                    rc = 0x6840;
                    break;
                case 0x6842:
                    rc = 0x6840;
                    break;
                case 0x6843:
                    rc = 0x6840;
                    break;
                case 0x6844:
                    rc = 0x6840;
                    break;
                case 0x6845:
                    rc = 0x6840;
                    break;
                case 0x6846:
                    rc = 0x6840;
                    break;
                case 0x6851:
                    rc = 0x6850;
                    break;
                case 0x6852:
                    rc = 0x6850;
                    break;
                case 0x6853:
                    rc = 0x6850;
                    break;
                case 0x6854:
                    rc = 0x6850;
                    break;
                case 0x6855:
                    rc = 0x6850;
                    break;
                // 0x6866 rounds to 0x6865 while 0x6868 rounds to 0x6860, so these two codes do not
                // match each other.
                case 0x6866:
                    rc = 0x6865;
                    break;
                case 0x6868:
                    rc = 0x6860;
                    break;
                case 0x6882:
                    rc = 0x6881;
                    break;
                case 0x68C1:
                    rc = 0x68C0;
                    break;
                case 0x68C3:
                    rc = 0x68C2;
                    break;
                case 0x6948:
                    rc = 0x6940;
                    break;
                case 0x6949:
                    rc = 0x6941;
                    break;
                case 0x694A:
                    rc = 0x6942;
                    break;
                case 0x694B:
                    rc = 0x6943;
                    break;
                case 0x6C01:
                    rc = 0x6C00;
                    break;
                case 0x6C02:
                    rc = 0x6C00;
                    break;
                case 0x6C21:
                    rc = 0x6C20;
                    break;
                case 0x6C22:
                    rc = 0x6C20;
                    break;
                default:
                    break;
            }
            return rc;
        }
        /// <summary>
        /// コード比較を丸め込んだコードを返す
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private UInt16 _get_compare_code_q(UInt16 code)
        {
            UInt16 rc = code;
            // Unlisted codes pass through unchanged, as in the first table.
            switch(code)
            {
                case 0x4015: //フロントラッチャブルパネル
                    rc = 0x4014;
                    break;
                case 0x4017: //フロントラッチャブルパネル
                    rc = 0x4016;
                    break;
                case 0x4019: //フロントラッチャブルパネル
                    rc = 0x4018;
                    break;
                case 0x401B: //フロントラッチャブルパネル
                    rc = 0x401A;
                    break;
                case 0xC342: //MELSECNET/(II)
                    rc = 0xC340;
                    break;
                case 0xC343: //MELSECNET/(II)
                    rc = 0xC340;
                    break;
                // These three cases keep their own value, which the default would do anyway; they
                // are the targets of 0x4017, 0x4019 and 0x401B, so each of those pairs compares
                // equal.
                case 0x4016: //バックラッチャブルパネル(FG付き)　※両対応
                    break;
                case 0x4018: //バックラッチャブルパネル(FG付き)　※両対応
                    break;
                case 0x401A: //バックラッチャブルパネル(FG付き)　※両対応
                    break;
                default:
                    break;
            }
            return rc;
        }

    }

    /// <summary>
    /// 拡張ベース情報
    /// </summary>
    public class BaseInfo
    {
        /// <summary>
        /// Created by the constructor, so Equals can read it without a null check as long as no
        /// caller replaces it with null.
        /// </summary>
        public UnitInfo BaseUnit;

        public BaseInfo()
        {
            this.BaseUnit = new UnitInfo();
        }

        //ベースユニット情報比較
        public bool Equals(BaseInfo obj)
        {
            // A base matches exactly when its base unit matches under UnitInfo.Equals; no other
            // base data is compared.
            if(!(this.BaseUnit.Equals(obj.BaseUnit)))
            {
                return false;
            }

            return true; //一致
        }
    }

    /// <summary>
    /// システム情報
    /// </summary>
    public class SystemInfo
    {
        /// <summary>
        /// 有効ユニット情報
        /// </summary>
        public List<UnitInfo> Unit;

        /// <summary>
        /// Fills all 0x80 (128) slots with default units up front, so indexes 0 to 127 are valid
        /// without further allocation.
        /// </summary>
        public SystemInfo()
        {
            // 有効ユニット情報をエレメント数確保
            this.Unit = new List<UnitInfo>();
            for(Byte i = 0; i < 0x80; i++)
            {
                this.Unit.Add(new UnitInfo());
            }
        }

        //システム情報比較
        public bool Equals(SystemInfo obj)
        {
            // Lists of different length never match; with equal length each slot is compared in
            // order and the first mismatch returns false. Two freshly built instances compare
            // equal, since every default unit has Series 0 and Code 0, which the first table
            // leaves as 0.
            if(!(this.Unit.Count == obj.Unit.Count))
            {
                return false;
            }
            for(int i = 0; i < this.Unit.Count; i++)
            {
                if(!(this.Unit[i].Equals(obj.Unit[i])))
                {
                    return false;
                }
            }

            return true; //一致
        }


    }
    /// <summary>
    /// システム情報(BaseType)
    /// </summary>
    public class SystemInfoBaseType : SystemInfo
    {
        /// <summary>
        /// 拡張ベース枚数
        /// </summary>
        public Byte BaseNum;
        /// <summary>
        /// 拡張ベース情報
        /// </summary>
        public List<BaseInfo> Base;

        /// <summary>
        /// BaseNum starts at 0 while eight default bases are created, so a fresh instance compares
        /// no bases at all.
        /// </summary>
        public SystemInfoBaseType()
        {
            //拡張ベース情報をエレメント数確保
            this.BaseNum = 0;
            this.Base = new List<BaseInfo>();
            for(Byte i = 0; i < 8; i++)
            {
                this.Base.Add(new BaseInfo());
            }
        }

        //システム情報比較
        public bool Equals(SystemInfoBaseType obj)
        {
            // Base counts must agree first; BaseNum must not exceed Base.Count, eight after
            // construction, or indexing in the loop below throws.
            if(!(this.BaseNum == obj.BaseNum))
            {
                return false;
            }
            // Only the first BaseNum entries are compared; for example with BaseNum 2, differences
            // in Base[2] to Base[7] are ignored.
            for(int i = 0; i < this.BaseNum; i++)
            {
                if(!(this.Base[i].Equals(obj.Base[i])))
                {
                    return false;
                }
            }

            // After the bases match, the inherited unit-slot comparison decides the result.
            return (base.Equals(obj));
        }	// システム情報比較
    }
    /// <summary>
    /// システム情報(BaseLess)
    /// </summary>
    public class SystemInfoBaseLess : SystemInfo
    {
        /// <summary>
        /// ユニットタイプごとの実装ユニット数
        /// </summary>
        public List<byte> TypeUnitNum;

        public SystemInfoBaseLess()
        {
            // Starts empty; unlike the base-type variant, no entries are preallocated here.
            this.TypeUnitNum = new List<Byte>();
        }

        //システム情報比較
        public bool Equals(SystemInfoBaseLess obj)
        {
            return false;
        }	// システム情報比較
    }

    /// <summary>
    /// システムアドレスデータ
    /// </summary>
    public class SystemData
    {
        /// <summary>
        /// システム一致
        /// </summary>
        public bool SysMatchFlg;
        /// <summary>
        /// システム番号
        /// 0:PC
        /// 3以降の値:Multiple 専用5次元
        /// </summary>
        public UInt16 SystemNo;

        /// <summary>
        /// システム情報
        /// </summary>
        public SystemInfoBaseType SystemInfoBaseType;

        /// <summary>
        /// システム情報
        /// </summary>
        public SystemInfoBaseLess SystemInfoBaseLess;

        /// <summary>
        /// ベースレスタイプか
        /// </summary>
        public bool IsBaseLess;

        /// <summary>
        /// システム情報
        /// </summary>
        public SystemInfo SystemInfo
        {
            get
            {
                // Returns the variant chosen by IsBaseLess; both variants exist from construction,
                // so the other one is kept but not reached through this property.
                if(!this.IsBaseLess)
                {
                    return this.SystemInfoBaseType;
                }
                else
                {
                    return this.SystemInfoBaseLess;
                }
            }
        }

        /// <summary>
        /// Both variants are constructed and the base-type one is selected by default, so
        /// SystemInfo is not null right after construction.
        /// </summary>
        public SystemData()
        {
            this.SysMatchFlg = false;
            this.SystemNo = 0;
            this.SystemInfoBaseType = new SystemInfoBaseType();
            this.SystemInfoBaseLess = new SystemInfoBaseLess();
            this.IsBaseLess = false;
        }

        public bool Equals(SystemData obj)
        {
            // Systems of different kinds never match; SysMatchFlg and SystemNo take no part in the
            // comparison, only the selected variant does.
            if(this.IsBaseLess != obj.IsBaseLess)
            {
                return false;
            }
            if(!this.IsBaseLess)
            {
                return this.SystemInfoBaseType.Equals(obj.SystemInfoBaseType);
            }
            else
            {
                return this.SystemInfoBaseLess.Equals(obj.SystemInfoBaseLess);
            }
        }
    }

    /// <summary>
    /// Cpuに関する処理
    /// </summary>
    static class CPUInfo
    {
        public static Boolean IsFX5CPU(UInt16 code)
        {
            // Keeps only the high byte of the code before the type test, so for example 0x12AB is
            // tested as 0x1200; the low byte does not affect the result.
            return CPUInfo.IsFX5CPU((CPUType)(0xFF00 & code));
        }
        public static Boolean IsFX5CPU(CPUType code)
        {
            // True only for the three listed CPUType values; any other value, including one
            // produced by masking, yields false.
            return (CPUType.FX5UCPU == code || CPUType.FX5UJCPU == code || CPUType.FX5SCPU == code);
        }
        public static Boolean IsLnHCPU(CPUType code)
        {
            return (CPUType.L04HCPU == code || CPUType.L08HCPU == code || CPUType.L16HCPU == code);
        }
    }

    static class LCSGridView
    {
        ///ベース名の生成
        public static String MakeBaseStr(Byte series, Int32 baseNo, String unitName)
        {
            // Series 7 gets block labels and ignores unitName: baseNo 0 gives "Block0: L Main" and
            // baseNo 3 gives "Block3: L Ext".
            if(7 == series)
            {
                if(0 == baseNo)
                {
                    // ブロック0：L Main
                    return String.Format("Block{0}: L Main", baseNo);
                }
                else
                {
                    // ブロック1～：L Ext
                    return String.Format("Block{0}: L Ext", baseNo);
                }
            }
            // Every other series shows the base number with the unit name, for example baseNo 2
            // and name U gives "Base2:U".
            return String.Format("Base{0}:{1}", baseNo, unitName);
        }
        //非公表ユニット 他機種対策 交換システムを持たないシステムは検出できないため個別指定
        static public LUnitType CheckNonDisplayUnit(Byte series, UInt16 code)
        {
            // Only series 7 has codes in the table; 0x7C03 and 0x7C04 map to one type, 0x7C05 and
            // 0x7C06 to another, and every other code or series gives UNITTYPE_OTHERS.
            if(7 == series)
            {
                switch(code)
                {
                    case 0x7C03:
                    case 0x7C04:
                        return LUnitType.UNITTYPE_L6EX;
                    case 0x7C05:
                    case 0x7C06:
                        return LUnitType.UNITTYPE_L6EC;
                    default:
                        return LUnitType.UNITTYPE_OTHERS;
                }
            }
            else
            {
                return LUnitType.UNITTYPE_OTHERS;
            }
        }
    }
}
