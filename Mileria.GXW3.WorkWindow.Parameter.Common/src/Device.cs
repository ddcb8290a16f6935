/*
 * Holds one device range (name, code, extended code, start number, point count, radix and lot
 * size) and converts between device codes and names through CDeviceAnalyzerProxy. A Device built
 * from DeviceRangeData looks up its name from the code. When that lookup fails, every field falls
 * back to the same cleared values the parameterless constructor sets. Derived members compute the
 * last number, the number style and the format string from the stored values.
 */
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    public class Device
    {
        #region 変数

        protected string m_Name;
        protected uint m_Code;
        protected uint m_ExtCode;
        protected uint m_StartNo;
        protected uint m_Point;
        protected ushort m_Radix;
        /// <summary>
        /// The analyzer used by both conversion methods; every constructor creates one.
        /// </summary>
        protected CDeviceAnalyzerProxy m_deviceAnalyzer;
        /// <summary> デバイス点数の下限 </summary>
        public const uint PointMin = 1;
        protected ushort m_LotPoint;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化を行うコンストラクタ
        /// </summary>
        public Device()
        {
            m_Name = "";
            m_Code = 0;
            m_ExtCode = 0;
            m_StartNo = 0;
            // Point starts at uint.MaxValue rather than 0 in a device without a resolved range.
            m_Point = uint.MaxValue;
            m_Radix = 0;
            m_deviceAnalyzer = new CDeviceAnalyzerProxy();
        }

        /// <summary>
        /// 必要な情報をユーザ設定に強いて初期化を行うコンストラクタ
        /// </summary>
        /// <param name="rangeData">デバイスのコードやラッチの設定などを、指定してインスタンスを作成する。</param>
        public Device(DeviceRangeData rangeData)
        {
            string name;
            // Both stay 0, so the name is resolved with extended code 0 and a resolved range
            // always starts at number 0.
            uint extCode = 0;
            uint startNo = 0;

            m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            if (DeviceCode2Name(rangeData.DeviceCode, extCode, out name))
            {
                // デバイス名称が取得できればデバイス情報に設定するする
                m_Name = name;
                m_Code = rangeData.DeviceCode;
                m_ExtCode = extCode;
                m_StartNo = startNo;
                m_Point = rangeData.DevicePoint;
                m_Radix = rangeData.Radix;
                m_LotPoint = rangeData.LotPoint;
                return;
            }

            // デバイス情報をクリア
            m_Name = "";
            m_Code = 0;
            m_ExtCode = 0;
            m_StartNo = 0;
            m_Point = uint.MaxValue;
            m_Radix = 0;
            m_LotPoint = 0;
        }

        #endregion

        #region プロパティ(Get, Set)

        /// <summary>
        /// デバイス名称
        /// </summary>
        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        /// <summary>
        /// デバイスコード
        /// </summary>
        public uint Code
        {
            get
            {
                return m_Code;
            }
        }
        /// <summary>
        /// 拡張デバイスコード
        /// </summary>
        public uint ExtCode
        {
            get
            {
                return m_ExtCode;
            }
        }

        /// <summary>
        /// デバイスの開始No.
        /// </summary>
        public uint StartNo
        {
            get
            {
                return m_StartNo;
            }
        }

        /// <summary>
        /// デバイス点数
        /// </summary>
        public uint Point
        {
            get
            {
                return m_Point;
            }
        }

        /// <summary>
        /// 開始No.デバイスの最終No.
        /// </summary>
        public uint LastNo
        {
            get
            {
                // Computed in uint arithmetic: StartNo 100 with Point 50 gives 149. In an
                // unchecked context, Point 0 at StartNo 0 wraps to uint.MaxValue, as does any sum
                // that passes uint.MaxValue.
                return StartNo + Point - (uint)1;
            }
        }


        public ushort Radix
        {
            get
            {
                return m_Radix;
            }
        }

        public ushort LotPoint
        {
            get
            {
                return m_LotPoint;
            }

            set
            {
                m_LotPoint = value;
            }
        }

        public System.Globalization.NumberStyles NumberStyle
        {
            get
            {
                // Any radix other than 10, including the default 0, parses as hexadecimal.
                if (10 != m_Radix)
                {
                    return System.Globalization.NumberStyles.HexNumber;
                }
                else
                {
                    return System.Globalization.NumberStyles.Integer;
                }
            }
        }

        public string Format
        {
            get
            {
                // Pairs with NumberStyle: "X" writes 255 as "FF", while "G" writes it as "255".
                if (10 != m_Radix)
                {
                    return "X";
                }
                else
                {
                    return "G";
                }
            }
        }
        #endregion

        #region : チェック系メソッド ：

        protected bool DeviceCode2Name(uint devCode, uint extCode, out string name)
        {
            bool ret = false;

            name = "";
            // Code 0 is never looked up; it yields false with an empty name.
            if (devCode != 0)
            {
                // Both codes are cast to byte, so only their low 8 bits reach the analyzer.
                string device = m_deviceAnalyzer.GetDeviceString((byte)devCode, (byte)extCode, 0, 0, false, 0);

                // デバイス解析が成功しているかどうか判定
                if (!string.IsNullOrEmpty(device))
                {
                    // ZRデバイス
                    if (40 == devCode)
                    {
                        // Code 40 gets this fixed name instead of one derived from the analyzer
                        // string.
                        name = "ZR(R)";
                    }
                    else
                    {
                        // The analyzer string's last character is dropped. DeviceName2Code appends
                        // "0" to a name before its lookup, which is the reverse step.
                        name = device.Substring(0, device.Length - 1);
                    }
                    ret = true;
                }
            }

            return ret;
        }

        protected bool DeviceName2Code(string devName, out uint devCode, out uint extCode)
        {
            bool ret = false;
            devCode = extCode = 0;
            if (!string.IsNullOrEmpty(devName))
            {
                byte dCode = 0, eCode = 0;

                // Only a non-empty name reaches this call. A resulting code of 0 counts as not
                // found, and both outputs then stay 0.
                m_deviceAnalyzer.GetDeviceCode(devName + "0", out dCode, out eCode);

                if (0 < dCode)
                {
                    devCode = dCode;
                    extCode = eCode;
                    ret = true;
                }
            }
            return ret;
        }

        #endregion

        #region : メソッド ：

        public ulong CalcPoint(uint beginNo, uint lastNo)
        {
            // Widened to ulong so a full range fits: begin 0 and last uint.MaxValue give
            // 4294967296, and begin 10 with last 19 gives 10.
            return (ulong)lastNo - (ulong)beginNo + 1;
        }

        public ulong CalcLastNo(uint beginNo, uint count)
        {
            // The inverse of CalcPoint: begin 10 with count 10 gives 19, and a count of 0 gives
            // beginNo - 1.
            return (ulong)beginNo + (ulong)count - 1;
        }

        #endregion
    }

}
