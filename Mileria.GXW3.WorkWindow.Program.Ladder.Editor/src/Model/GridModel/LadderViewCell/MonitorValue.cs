/*
 * Holds the state for one monitored value in the ladder view: the variable and element it came
 * from, the type being shown, the current device value, a snapshot history, and the address and
 * string lengths used to read it. DeviceDataType is recomputed from VisualVariableType and
 * TCSCFlag on every read. The AddressLength and StringLength setters normalise their input using
 * VisualVariableType as it is at the time of assignment, so the type must be set before the
 * lengths. ToDisplayString hands the whole object to a formatter chosen by the visible type.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell
{
    /// <summary>
    /// モニタ値計算結果
    /// </summary>
    public class MonitorValue
    {
        /// <summary>
        /// スナップショット
        /// </summary>
        internal SnapShot<IDeviceValue> Snapshots
        {
            get;
            private set;
        } 
        /// <summary>
        /// 注視点デバイスポイント
        /// </summary>
        internal IDeviceValue DeviceData
        {
            get;
            set;
        }
        /// <summary>
        /// 表示中の変数タイプ
        /// </summary>
        public VariableType VisualVariableType
        {
            get;
            set;
        }
        /// <summary>
        /// 入力変数の変数タイプ
        /// </summary>
        public VariableType ArgumentVariableType
        {
            get;
            set;
        }

        /// <summary>
        /// 前方一致フラグ
        /// </summary>
        public bool TCSCFlag
        {
            get;
            set;
        }

        /// <summary>
        /// デバイス情報のデータタイプ
        /// </summary>
        public DeviceDataType DeviceDataType
        {
            get
            {
                // Not cached: changing VisualVariableType or TCSCFlag changes the result on the
                // next read.
                return MonitorValueUtility.VariableTypeToDeviceKind(this.VisualVariableType, TCSCFlag);
            }
        }

        /// <summary>
        /// 変数を保持しているラダー要素。
        /// 固定でラベルを指定している場合はnullが設定される。<br/>
        /// これの値ではなく、Variableプロパティの値を利用してください。<br/>
        /// </summary>
        public CircuitElement Element
        {
            get;
            set;
        }
        /// <summary>
        /// モニタ対象の変数
        /// </summary>
        public Variable Variable
        {
            get;
            set;
        }

        /// <summary>
        /// アサインされたデバイス
        /// </summary>
        public string AssignedDevice
        {
            get;
            set;
        }

        /// <summary>
        /// ラベル対象だが、定数で指定してある場合の判定
        /// </summary>
        public bool IsConstLabel
        {
            get;
            set;
        }

        /// <summary>
        /// 定数で指定してある場合の判定
        /// </summary>
        public bool IsConstDevice
        {
            get;
            set;
        }

        /// <summary>
        /// 配下に動的モニタ関数が配置されていないか
        /// </summary>
        public bool IsDynamicMonitor
        {
            get;
            set;
        }
        /// <summary>
        /// Holds the normalised address count; whatever is assigned passes through SetAddressLength
        /// first.
        /// </summary>
        public uint AddressLength
        {
            get { return m_addressLength; }
            // The length is normalised once, when it is assigned; a later change of
            // VisualVariableType does not recompute it.
            set { m_addressLength = SetAddressLength(value); }
        }

        /// <summary>
        /// 文字列長
        /// </summary>
        public uint StringLength
        {
            get { return m_stringLength; }
            set { m_stringLength = SetStringLength(value); }
        }

        /// <summary>
        /// AddressLengthプロパティのsetter用メソッド
        /// </summary>
        private uint SetAddressLength(UInt32 stringLength)
        {
            // Non-string types, and string types with a length of 0, always get 1.
            uint retVal = 1;

            // Example: a non-Unicode string of 5 bytes gives 5 / 2 = 2 plus 1 for the remainder,
            // so 3; a Unicode string of 5 stays 5; any non-string type gives 1.
            if (MonitorValueUtility.IsStringType(VisualVariableType) && (0 < stringLength) )
            {
                retVal = stringLength;

                // Unicode以外は、アドレス数（W）はバイト数（B）から求まる　（＝切り上げ（B / 2)）  
                if( !MonitorValueUtility.IsUnicodeStringType(VisualVariableType) )
                {
                    uint addressLength = retVal / 2;
                    addressLength += (retVal % 2 == 0) ? (uint)0 : (uint)1;
                    retVal = addressLength;
                }
            }

            return retVal;
        }

        /// <summary>
        /// StringLength用のsetterメソッド
        /// </summary>
        private uint SetStringLength(uint length)
        {
            // Non-string types always store 0, whatever length is passed in.
            uint retVal = 0;

            if (MonitorValueUtility.IsStringType(VisualVariableType)) // STRING系はモニタ設定を見る
            {
                retVal = length;
            }

            return retVal;
        }


        /// <summary>
        /// モニタ値の表示/非表示
        /// </summary>
        public bool Showable
        {
            get
            {
                // These checks override the stored flag, so a value without device data or with an
                // UNDEFINED type is hidden even when Showable was set to true.
                if (DeviceData == null || VariableType.UNDEFINED == this.VisualVariableType)
                {
                    return false;
                }

                return m_Showable;
            }
            set
            {
                m_Showable = value;
            }
        }

        /// <summary>
        /// 変数タイプとバイトサイズのマッピング情報
        /// </summary>
        public static Dictionary<VariableType, ushort> TypeToSize = new Dictionary<VariableType, ushort>() { 
            { (VariableType)74, 1 }, { (VariableType)48, 1 }, { (VariableType)49, 1 }, { (VariableType)52, 1 },
            { (VariableType)50, 2 }, { (VariableType)53, 2 }, { (VariableType)61, 2 }, { (VariableType)16, 2 },
            { (VariableType)51, 4 }, { (VariableType)54, 4 }, { (VariableType)62, 4 }, { (VariableType)15, 4 },
            { (VariableType)19, 1 }, { (VariableType)20, 1 }, { (VariableType)21, 1 },
            { (VariableType)22, 2 }, { (VariableType)23, 2 }, { (VariableType)24, 2 },
            { (VariableType)25, 4 }, { (VariableType)26, 4 }, { (VariableType)27, 4 },
            { (VariableType)63, 1 }, { (VariableType)4, 1 }, { (VariableType)64, 1 }, { (VariableType)5, 1 },
            { (VariableType)65, 0 }, { (VariableType)76, 0 }, { (VariableType)77, 0 }, { (VariableType)78, 0 },
            { (VariableType)67, 3 },
            { (VariableType)0, 0 },
            { (VariableType)82, 0 }, { (VariableType)84, 0 }, { (VariableType)85, 0 },
            { VariableType.UNDEFINED, 0 },
            };

        /// <summary>
        /// m_Showable
        /// </summary>
        private bool m_Showable;

        /// <summary>
        /// Start values match what the setters give for a non-string type.
        /// </summary>
        protected uint m_addressLength = 1;
        protected uint m_stringLength = 0;

        /// <summary>
        /// モニタ値を生成する
        /// </summary>
        public MonitorValue()
        {
            this.DeviceData = null;
            // Each instance starts with its own snapshot history, created with an argument of 3.
            Snapshots = new SnapShot<IDeviceValue>(3);
            // Starting as UNDEFINED with no DeviceData keeps Showable false until both are set,
            // even though the stored flag starts out true.
            this.VisualVariableType = VariableType.UNDEFINED;
            this.IsConstLabel = false;

            this.m_Showable = true;
            this.IsDynamicMonitor = false;
        }

        /// <summary>
        /// モニタ表示文字列に変換する
        /// 拡張文字列データは、SJIS文字エンコード前提。<br/>
        /// 文字列データは、呼び出しもとでデコードする。<br/>
        /// </summary>
        /// <param name="monitorOption">モニタオプション</param>
        /// <returns>モニタ表示文字列</returns>
        public string ToDisplayString(Monitor_Value monitorOption)
        {
            // The formatter is chosen from VisualVariableType and is given this whole object
            // together with the monitor option.
            IMonitorTextConvertible display = DisplayTextFactory.Create(this.VisualVariableType);
            return display.ToDisplayText(this, monitorOption);
        }
    }
}
