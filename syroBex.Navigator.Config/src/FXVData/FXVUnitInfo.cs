/*
 * Builds a unit's diagram display data and connection-point data, either from a profile entry or
 * from a plain SCObject. For a profile entry, SetProfileInfo sets the connection-point layouts,
 * then the bitmap number, then the connection-point properties, and finally stores the graphics
 * file path. For an SCObject, SetNotProfileInfo sets only the frame-only bitmap number, and the
 * SCObject overloads of SetConnectionPointLayout and SetConnectionPointPropertyList fill the point
 * lists from the object's connection-point property. Each setter replaces its whole list instead
 * of adding to it, so repeating a call keeps only the last result.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using System.Windows.Forms;
using System.Drawing;

namespace syroBex.Navigator.Config.FXVData
{
    /// <summary>
    /// FXV用のユニット情報
    /// </summary>
    [Serializable]
    public class FXVUnitInfo : UnitInfo
    {
        /// <summary>
        /// 通信インターフェイスの表示アイコンのオフセット素系(1)
        /// </summary>
        public const float OFFSET_1 = 0F;
        /// <summary>
        /// 通信インターフェイスの表示アイコンのオフセット素系(2)
        /// </summary>
        public const float OFFSET_2 = 16F;
        /// <summary>
        /// 通信インターフェイスの表示アイコンのオフセット素系(3)
        /// </summary>
        public const float OFFSET_3 = 32F;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA001)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA001 = 17001;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA002)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA002 = 17002;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA003)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA003 = 17003;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA004)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA004 = 17004;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA005)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA005 = 17005;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA006)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA006 = 17006;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA007)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA007 = 17007;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA008)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA008 = 17008;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA009)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA009 = 17009;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA010)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA010 = 17010;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA011)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA011 = 17011;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA012)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA012 = 17012;
        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 FXVA013)
        /// </summary>
        public const int BITMAP_NUMBER_FXVA013 = 17013;

        /// <summary>
        /// 定数（サブシリーズ名 FX5UJ）
        /// </summary>
        public const string SUBSERIES_NAME_FX5UJ = "FX5UJ";
        /// <summary>
        /// 定数（サブシリーズ名 FX5S）
        /// </summary>
        public const string SUBSERIES_NAME_FX5S = "FX5S";

        /// <summary>
        /// I/O点数32
        /// </summary>
        public const int NUM_OF_IO_32 = 32;
        /// <summary>
        /// I/O点数40
        /// </summary>
        public const int NUM_OF_IO_40 = 40;
        /// <summary>
        /// I/O点数64
        /// </summary>
        public const int NUM_OF_IO_64 = 64;

        /// <summary>
        /// 定数(ユニット表示のビットマップ番号 非配置候補 枠表示のみ)
        /// </summary>
        public const int BITMAP_NUMBER_NOT_PROFILE_UNIT_1 = BITMAP_NUMBER_FXVA005;

        /// <summary>
        /// 非プロファイル情報ユニット[MTコンピュータベースユニット接続ユニット]
        /// </summary>
        public const int BITMAP_NUMBER_NOT_PROFILE_INFOUNIT = BITMAP_NUMBER_FXVA005;

        /// <summary>
        /// ユニット表示文字領域の高さ
        /// （RTCラベルの高さ）
        /// </summary>
        public const float UNIT_LABEL_HEIGHT = 24F;

        /// <summary>
        /// 初期配置画像ファイルパス
        /// </summary>
        private string m_strDefaultImageFilePath;

        /// <summary>
        /// Filled from the profile's GraphicsFilePath by SetProfileInfo and carried over by the
        /// copy constructor; the SCObject path does not set it.
        /// </summary>
        public string DefaultImageFilePath
        {
            get { return m_strDefaultImageFilePath; }
            set { m_strDefaultImageFilePath = value; }
        }

        /// <summary>
        /// ユニットサイズ(表示倍率100%での、配置時の初期サイズ)
        /// </summary>
        override public SizeF InitSize
        {
            // Reads and writes m_InitSize, which is declared outside this class.
            get { return m_InitSize; }
            set { m_InitSize = value; }
        }

        /// <summary>
        /// ユニットサイズ(表示倍率100%での最小サイズ)
        /// </summary>
        override public SizeF MinimamSize
        {
            get { return m_MinimamSize; }
            set { m_MinimamSize = value; }
        }
        /// <summary>
        /// ユニットの表示文字まわりのパディング
        /// </summary>
        override public Padding UnitDispPadding
        {
            get
            {
                // Padding is a struct, so callers get a copy, and changing that copy does not
                // alter m_UnitDispPadding.
                Padding padding = m_UnitDispPadding;

                // Only the exact empty string skips this branch, so a null FrameDispName also
                // enters it; here the padding is rebuilt from the same four edges.
                if (string.Empty != this.FrameDispName)
                {
                    padding = new Padding(padding.Left, padding.Top, padding.Right, padding.Bottom);
                }

                return padding;
            }
            set { m_UnitDispPadding = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FXVUnitInfo()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="unit">複製元</param>
        public FXVUnitInfo(FXVUnitInfo unit)
        {
            // Throws before anything is copied, so no half-filled instance is produced.
            if (null == unit)
            {
                throw new System.ArgumentNullException();
            }

            // Base data is copied first, then the default image path held by this class.
            SetUnitInfo(unit);
            this.m_strDefaultImageFilePath = unit.DefaultImageFilePath;
        }
        /// <summary>
        /// プロファイル情報をセットする
        /// </summary>
        /// <param name="profileInfo">プロファイル情報</param>
        public void SetProfileInfo(ProfileFXVConfigUnitInfo profileInfo)
        {
            // No null check here: a null profileInfo makes SetConnectionPointLayout throw
            // ArgumentNullException before any member changes, so DefaultImageFilePath keeps its
            // old value.
            SetConnectionPointLayout(profileInfo);
            SetUnitDispBitmapNo(profileInfo);
            SetConnectionPointPropertyList(profileInfo);

            //初期配置画像ファイルパス
            this.DefaultImageFilePath = profileInfo.GraphicsFilePath;
        }

        /// <summary>
        /// ユニットごとの接続ポイントのオフセット
        /// </summary>
        /// <param name="profileInfo"></param>
        public void SetConnectionPointLayout(ProfileFXVConfigUnitInfo profileInfo)
        {
            if (null == profileInfo)
            {
                throw new System.ArgumentNullException();
            }

            List<ConnectionPointLayout> connectionPointLayoutArray = new List<ConnectionPointLayout>();

            int iLayoutNum = 0;
            float x = 0;
            float y = 0;

            // One layout is made per entry in NetworkIFArray, whatever names the entry holds; an
            // empty array gives an empty list.
            iLayoutNum = profileInfo.NetworkIFArray.Count;

            // Points sit at x = 16 and step down by 32 from y = 0; with three entries they land at
            // (16,0), (16,32) and (16,64).
            x = OFFSET_2;
            y = OFFSET_1;

            for (int i = 0; i < iLayoutNum; ++i)
            {
                // This constructor sets PositionType to Custom, and the 1 limits each point to a
                // single connected line.
                ConnectionPointLayout newLayout = new ConnectionPointLayout(new SizeF(x, y), 1);
                connectionPointLayoutArray.Add(newLayout);
                y += OFFSET_3;
            }

            // Replaces any layouts set earlier, whether from a profile or an SCObject.
            this.ConnectionPointLayouts = connectionPointLayoutArray;
        }

        /// <summary>
        /// ユニット表示用ビットマップ№を取得
        /// </summary>
        /// <param name="profileInfo">プロファイル情報</param>
        public void SetUnitDispBitmapNo(ProfileFXVConfigUnitInfo profileInfo)
        {
            if (null == profileInfo)
            {
                throw new System.ArgumentNullException();
            }

            // ConnectorType and ModuleType are narrowed to ushort first, so the case labels and
            // the 64/65 test compare those 16-bit values.
            ushort connectorType = (ushort)profileInfo.ConnectorType;
            ushort moduleType = (ushort)profileInfo.ModuleType;
            string subSeriesName = profileInfo.SubSeriesName;
            uint numOfIO = profileInfo.NumOfIO;


            // Every branch, including default, assigns UnitDispBitmapNo, so the previous number
            // never survives a call.
            switch (connectorType)
            {
                // CPUユニット
                case 0x00:
                    // Subseries names are compared exactly and case-sensitively against the
                    // constants; any other name, including null, takes the last branch.
                    if (SUBSERIES_NAME_FX5UJ == subSeriesName)
                    {
                        // FX5UJ example: 40 I/O points fails the 32 test and passes the 40 test,
                        // giving FXVA011; 65 points or more gives FXVA009.
                        if (numOfIO <= NUM_OF_IO_32)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA010;
                        }
                        else if (numOfIO <= NUM_OF_IO_40)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA011;
                        }
                        else if (numOfIO <= NUM_OF_IO_64)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA012;
                        }
                        else
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA009;
                        }
                    }
                    else if (SUBSERIES_NAME_FX5S == subSeriesName)
                    {
                        // FX5S uses FXVA013 up to 32 points, shares FXVA011 and FXVA012 with FX5UJ
                        // for 33 to 64 points, and uses FXVA003 above 64.
                        if (numOfIO <= NUM_OF_IO_32)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA013;
                        }
                        else if (numOfIO <= NUM_OF_IO_40)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA011;
                        }
                        else if (numOfIO <= NUM_OF_IO_64)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA012;
                        }
                        else
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA003;
                        }
                    }
                    else
                    {
                        // Other subseries have no 40-point step: 33 to 64 points give FXVA002, 65
                        // to 80 give FXVA003, and above 80 give FXVA009, so 96 points yields
                        // FXVA009.
                        if (numOfIO <= NUM_OF_IO_32)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA001;
                        }
                        else if (numOfIO <= NUM_OF_IO_64)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA002;
                        }
                        else if (numOfIO <= 80)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA003;
                        }
                        else
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA009;
                        }
                    }
                    break;
                // FX3/FX2N用ユニット
                case 0x01:
                    // Example: 48 points gives FXVA007, and anything above 64 gives FXVA008.
                    if (numOfIO <= NUM_OF_IO_32)
                    {
                        this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA006;
                    }
                    else if (numOfIO <= NUM_OF_IO_64)
                    {
                        this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA007;
                    }
                    else
                    {
                        this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA008;
                    }
                    break;
                // デジタル/アナログ
                case 0x20:
                case 0x21:
                    // Only module types 64 and 65 get an image sized by I/O points; other modules
                    // with these connector types get the frame-only FXVA005.
                    if (64 == moduleType || 65 == moduleType)
                    {
                        //アダプタの場合
                        if (numOfIO <= NUM_OF_IO_32)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA001;
                        }
                        else if (numOfIO <= NUM_OF_IO_64)
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA002;
                        }
                        else
                        {
                            this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA003;
                        }
                    }
                    else
                    {
                        //アダプタ以外の場合
                        this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA005;
                    }
                    break;
                // CPU接続ユニット
                case 0xA0:
                case 0xA1:
                case 0xA2:
                    // All three connector values share FXVA004.
                    this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA004;
                    break;
                // CPUBUS接続ユニット
                case 0x80:
                case 0x83:
                    // Uses the same FXVA004 image as the CPU connection units above.
                    this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA004;
                    break;
                // 以下の接続ユニットの場合は、表示する画像を持たないので、表枠指定用の画像番号を設定する
                // 電源ユニット
                case 0x10:
                case 0x11:
                // 増設ケーブルユニット
                case 0x40:
                case 0x41:
                    // FXVA005 is also BITMAP_NUMBER_NOT_PROFILE_UNIT_1, the number the SCObject
                    // overload assigns.
                    this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA005;
                    break;
                // 定義外接続タイプのとき
                default:
                    // Unknown connector types get the same frame-only number as power and
                    // extension cable units.
                    this.UnitDispBitmapNo = BITMAP_NUMBER_FXVA005;
                    break;
            }
        }

        /// <summary>
        /// 接続ポイントごとの設定をセットする
        /// </summary>
        /// <param name="profileInfo">プロファイル情報</param>
        public void SetConnectionPointPropertyList(ProfileFXVConfigUnitInfo profileInfo)
        {
            if (null == profileInfo)
            {
                throw new System.ArgumentNullException();
            }

            List<ConnectionPointProperty> connectionPointPropertyList = new List<ConnectionPointProperty>();
            float y = 135F;
            // Walks each interface group in NetworkIFArray; a group adds at most one point,
            // because the break leaves the inner loop at the first matching name.
            foreach (List<string> connectionNames in profileInfo.NetworkIFArray)
            {
                foreach (var connectionName in connectionNames)
                {
                    // Names are matched exactly and case-sensitively; a group with none of these
                    // names adds no point, so there can be fewer points than layouts from
                    // SetConnectionPointLayout.
                    if ("Ethernet" == connectionName
                        || "Ethernet_P" == connectionName
                        || "Ethernet_CPU" == connectionName
                        || "CCLinkIEControl" == connectionName
                        || "CCLinkIEField" == connectionName
                        || "CCLink" == connectionName
                        || "NETHoptic" == connectionName
                        || "NETHcoax" == connectionName
                        || "CCLinkIETSN" == connectionName
                        || "NETHtwist" == connectionName)
                    {
                        // Points start at y = 135 and step by 35: groups [Ethernet, CCLink], then
                        // a group with no listed name, then [CCLinkIETSN] give points at 135 and
                        // 170.
                        ConnectionPointProperty newPropertyList = new ConnectionPointProperty(new SizeF(0f, y), true);
                        y += 35F;
                        connectionPointPropertyList.Add(newPropertyList);
                        break;
                    }
                }
            }
            // Replaces the whole property list, so the result reflects only this profile.
            this.ConnectionPointProperties = connectionPointPropertyList;
        }

        /// <summary>
        /// 非プロファイルをセットする
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        public void SetNotProfileInfo(SCObject obj)
        {
            //ユニット表示用ビットマップ№を取得
            this.SetUnitDispBitmapNo(obj);
        }
        /// <summary>
        /// ユニットごとの接続ポイントのオフセットを設定(自動配置用)
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        public void SetConnectionPointLayout(SCObject obj)
        {
            // Throws before the layout list is touched, so existing layouts stay unchanged.
            if (null == obj)
            {
                throw new System.ArgumentNullException();
            }

            List<ConnectionPointLayout> connectionPointLayoutArray = new List<ConnectionPointLayout>();

            int iLayoutNum = 0;
            float x = 0;
            float y = 0;

            // If the object has no connection-point property, or the property is not an
            // SCPropertyConnectionPoint, the count stays 0 and an empty list replaces the current
            // layouts.
            SCPropertyConnectionPoint connectionPointProp = obj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (null != connectionPointProp)
            {
                iLayoutNum = connectionPointProp.ConnectionPointArray.Count;
            }
            // Uses the same spacing as the profile overload: x = 16, y = 0, 32, 64 and so on, each
            // point limited to one line.
            x = OFFSET_2;
            y = OFFSET_1;

            for (int i = 0; i < iLayoutNum; ++i)
            {
                ConnectionPointLayout newLayout = new ConnectionPointLayout(new SizeF(x, y), 1);
                connectionPointLayoutArray.Add(newLayout);
                y += OFFSET_3;
            }

            // The count comes from ConnectionPointArray, while the property overload below reads
            // ConnectionTypeArray, so the two lists are sized from different arrays.
            this.ConnectionPointLayouts = connectionPointLayoutArray;
        }

        /// <summary>
        /// ユニット表示用ビットマップ№を取得
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        public void SetUnitDispBitmapNo(SCObject obj)
        {
            if (null == obj)
            {
                throw new System.ArgumentNullException();
            }


            // Any non-null object gets the frame-only FXVA005 number; nothing else in the object
            // is read.
            this.UnitDispBitmapNo =  BITMAP_NUMBER_NOT_PROFILE_UNIT_1;
            
        }

        /// <summary>
        /// 接続ポイントごとの設定をセットする
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        public void SetConnectionPointPropertyList(SCObject obj)
        {
            if (null == obj)
            {
                throw new System.ArgumentNullException();
            }


            List<ConnectionPointProperty> connectionPointPropertyList = new List<ConnectionPointProperty>();
            // Starts at y = 111, not the 135 of the profile overload, and steps by 35 per point.
            float y = 111F;
            SCPropertyConnectionPoint connectionPointProp = obj.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
            if (null != connectionPointProp)
            {
                // Unlike the profile overload, each entry of ConnectionTypeArray is checked on its
                // own with no break, so every non-serial type adds a point; serial, other, other
                // gives points at 111 and 146.
                foreach (ConnectPointType connectionName in connectionPointProp.ConnectionTypeArray)
                {
                    if (ConnectPointType.ECONNECTPOINTTYPE_SERIAL != connectionName)
                    {
                        ConnectionPointProperty newPropertyList = new ConnectionPointProperty(new SizeF(0f, y), true);
                        y += 35F;
                        connectionPointPropertyList.Add(newPropertyList);
                    }
                }
            }
            // A missing property leaves the list empty, and that empty list still replaces the
            // current one.
            this.ConnectionPointProperties = connectionPointPropertyList;
        }
    }
}
