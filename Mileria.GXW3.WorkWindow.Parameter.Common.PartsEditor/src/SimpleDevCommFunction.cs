/*
 * Helper functions for the editor of simple MELSECNET/shared-memory communication control data:
 * they turn device strings into device code and number records and back, check device numbers
 * against limits read from the project's parameter entities, and convert packet elements between
 * raw byte lists and parsed frame structures. Each instance is tied to one project element ID. The
 * constructor reads that element's I/O number once, and GetPortNo reads its port on each call;
 * both feed the G-device handling. GetDevRange and IsValidDevice resolve M, L, X, Y, B, SB, D, W,
 * SW, RD, R and ZR only after CreateDeviceCodemap has filled the code-to-range-type map, and
 * GetDevRangeByCache keeps each point count it finds for the life of the instance. A packet is
 * parsed with GetDeviceData, a new start device is validated with SetDeviceString and the check
 * methods, and SetDeviceData writes it back; the resource-setting methods return fixed protocol,
 * packet and byte limits.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 簡易MELSECNET/共有メモリ交信コマンドのコントロールデータ設定エディターの共通処理機能集。
    /// </summary>
    public partial class SimpleDevCommFunction
    {
        #region 出力のXML属性リスト

        /// <summary>
        /// 簡易MELSEC/共有メモリ末尾の設定要素名。
        /// </summary>
        public const string DeviceSettingElementName = "DeviceSettings";

        #endregion

        #region 定義

        /// <summary>
        /// SDデバイス最大点数。
        /// </summary>
        public const uint SDDeviceMaxPoint = 4096;

        /// <summary>
        /// SMデバイス最大点数。
        /// </summary>
        public const uint SMDeviceMaxPoint = 4096;

        /// <summary>
        /// Rデバイス最大点数。
        /// </summary>
        public const uint RDeviceMaxPoint = 32768;

        /// <summary>
        /// Gデバイスポート1最小点数。
        /// </summary>
        public const uint GDevicePort1MinPoint = 722500;

        /// <summary>
        /// Gデバイスポート1最大点数。
        /// </summary>
        public const uint GDevicePort1MaxPoint = 1246787;

        /// <summary>
        /// Gデバイスポート2最小点数。
        /// </summary>
        public const uint GDevicePort2MinPoint = 2722500;

        /// <summary>
        /// Gデバイスポート2最大点数。
        /// </summary>
        public const uint GDevicePort2MaxPoint = 3246787;

        /// <summary>
        /// ローカルI/Oアドレスリザーブ無効値。
        /// </summary>
        public const uint INVALID_IOLADDRESS = 0xffffffff;

        /// <summary>
        /// デバイスコード(M)。
        /// </summary>
        private const byte DeviceCodeM = 1;

        /// <summary>
        /// デバイスコード(SM)。
        /// </summary>
        private const byte DeviceCodeSM = 2;

        /// <summary>
        /// デバイスコード(L)。
        /// </summary>
        private const byte DeviceCodeL = 3;

        /// <summary>
        /// デバイスコード(X)。
        /// </summary>
        private const byte DeviceCodeX = 16;

        /// <summary>
        /// デバイスコード(Y)。
        /// </summary>
        private const byte DeviceCodeY = 17;

        /// <summary>
        /// デバイスコード(B)。
        /// </summary>
        private const byte DeviceCodeB = 20;

        /// <summary>
        /// デバイスコード(SB)。
        /// </summary>
        private const byte DeviceCodeSB = 21;

        /// <summary>
        /// デバイスコード(D)。
        /// </summary>
        private const byte DeviceCodeD = 32;

        /// <summary>
        /// デバイスコード(SD)。
        /// </summary>
        private const byte DeviceCodeSD = 33;

        /// <summary>
        /// デバイスコード(G)。
        /// </summary>
        private const byte DeviceCodeG = 35;

        /// <summary>
        /// デバイスコード(R)。
        /// </summary>
        private const byte DeviceCodeR = 39;

        /// <summary>
        /// デバイスコード(ZR)。
        /// </summary>
        private const byte DeviceCodeZR = 40;

        /// <summary>
        /// デバイスコード(RD)。
        /// </summary>
        private const byte DeviceCodeRD = 44;

        /// <summary>
        /// デバイスコード(W)。
        /// </summary>
        private const byte DeviceCodeW = 48;

        /// <summary>
        /// デバイスコード(SW)。
        /// </summary>
        private const byte DeviceCodeSW = 49;

        /// <summary>
        /// フレームタイプ：SD領域データ読出し。
        /// </summary>
        private const byte FrameTypeSdBufRead = 0x41;

        /// <summary>
        /// フレームタイプ：SD領域データ書込み。
        /// </summary>
        private const byte FrameTypeSdBufWrite = 0x49;

        /// <summary>
        /// フレームタイプ：ランダムアクセスバッファデータ読出し。
        /// </summary>
        private const byte FrameTypeRanBufRead = 0x51;

        /// <summary>
        /// フレームタイプ：ランダムアクセスバッファデータ書込み。
        /// </summary>
        private const byte FrameTypeRanBufWrite = 0x59;

        /// <summary>
        /// チェック結果：正常。
        /// </summary>
        private const uint CheckResultOk = 0;

        /// <summary>
        /// チェック結果：デバイス異常。
        /// </summary>
        private const uint CheckResultDeviceError = 2;

        /// <summary>
        /// チェック結果：16単位でない。
        /// </summary>
        private const uint CheckResultNotMult16 = 5;

        /// <summary>
        /// 要素名エラー：空要素。
        /// </summary>
        private const uint NameErrorEmpty = 1;

        /// <summary>
        /// 要素名エラー：制御コード。
        /// </summary>
        private const uint NameErrorControl = 2;
        #endregion

        #region メンバ変数
        /// <summary>
        /// APIデバイスコードと点数のペア
        /// </summary>
        private Dictionary<uint, uint> m_DeviceCodeMap = new Dictionary<uint, uint>();
        /// <summary>
        /// 簡易MELSEC/共有メモリのノードID
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// デバイス解析オブジェクト
        /// </summary>
        private Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy m_deviceAnalyzer = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy();
        /// <summary>
        /// I/O番号
        /// </summary>
        private uint m_dwIONo;
        /// <summary>
        /// デバイスコードと点数のペア(キャッシュ用)
        /// </summary>
        private Dictionary<byte, uint> m_DeviceRangeMap = new Dictionary<byte, uint>();
        #endregion

        #region 定義

        /// <summary>
        /// 入力禁止文字コード
        /// </summary>
        public const String DisableChar = "[ ()]";
        /// <summary>
        /// デバイス名称の桁数
        /// </summary>
        public const uint DeviceNameMaxLength = 10;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="lElementID"></param>
        public SimpleDevCommFunction(ulong lElementID)
        {
            // Each instance keeps its own element ID, which GetPortNo and GetIONo use.
            m_llElementID = lElementID;
            // The result of GetIONo is not checked here. When the element is missing or is not a
            // MELSECNET unit, m_dwIONo keeps its default of 0, which SetDeviceString then uses as
            // I/O number 0 for G devices rather than the INVALID_IOLADDRESS marker.
            GetIONo();
        }

        #endregion

        #region 機能メソッド

        /// <summary>
        /// DeviceCodeとRangeTypeのマップ作成
        /// </summary>
        public void CreateDeviceCodemap()
        {
            // The map is filled only while it is empty, so repeated calls add nothing and never
            // raise a duplicate-key exception. Until this runs, every map-based case in
            // GetDevRange fails its lookup and returns false.
            if (0 == m_DeviceCodeMap.Count)
            {
                // Each value is a parameter range-type ID that GetDevRange passes to the entity
                // accessor; it is not a point count.
                m_DeviceCodeMap.Add(DeviceCodeX,  NID.DevRangeX);
                m_DeviceCodeMap.Add(DeviceCodeY,  NID.DevRangeY);
                m_DeviceCodeMap.Add(DeviceCodeM,  NID.DevRangeM);
                m_DeviceCodeMap.Add(DeviceCodeL,  NID.DevRangeL);
                m_DeviceCodeMap.Add(DeviceCodeB,  NID.DevRangeB);
                m_DeviceCodeMap.Add(DeviceCodeSB, NID.DevRangeSB);
                m_DeviceCodeMap.Add(DeviceCodeD,  NID.DevRangeD);
                m_DeviceCodeMap.Add(DeviceCodeW,  NID.DevRangeW);
                m_DeviceCodeMap.Add(DeviceCodeSW, NID.DevRangeSW);
                // RD is keyed to a capacity value that GetDevRange reads as a single integer and
                // scales by 1024.
                m_DeviceCodeMap.Add(DeviceCodeRD, NID.PCDev_RefMemInfo_RDCapa);

                // R and ZR share one file-register capacity ID. GetDevRange reads it from the
                // PcFileSettings element rather than from the device settings element, and caps
                // only R.
                m_DeviceCodeMap.Add(DeviceCodeR,  NID.PCF_FregFile_Capa);
                m_DeviceCodeMap.Add(DeviceCodeZR, NID.PCF_FregFile_Capa);
            }
        }

        /// <summary>
        /// デバイスコード取得
        /// </summary>
        /// <param name="szTargetDevStr">デバイス文字列</param>
        /// <param name="ucDevCode">デバイスコード</param>
        /// <param name="ucExtDevCode">外部デバイスコード</param>
        /// <returns>取得成功時：True</returns>
        public bool GetDeviceCode( string szTargetDevStr, out byte ucDevCode , out byte ucExtDevCode )
        {
            // Both outputs are zeroed first, so every false return hands back code 0 and extended
            // code 0.
            ucDevCode    = 0;
            ucExtDevCode = 0;
            if(m_deviceAnalyzer.IsDeviceString(szTargetDevStr))
            {
                try
                {
                    // Any exception the analyzer throws for a string it has already accepted as a
                    // device string becomes a false return.
                    m_deviceAnalyzer.GetDeviceCode(szTargetDevStr, out ucDevCode, out ucExtDevCode);
                }
                catch 
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// デバイス点数取得
        /// </summary>
        /// <returns>取得成功時：True</returns>
        public bool GetDevRange(byte ucDevCode, ref uint dwDevPoint)
        {
            EntityAccessor entityAccessor = new EntityAccessor();
            // Each device group finds its point count by a different route. Bit and word devices
            // read a range setting from the device settings element, RD reads a capacity from the
            // same element, R and ZR read the file-register capacity from PcFileSettings, and SD
            // and SM use a fixed 4096. Every other code, G included, fails.
            ulong llElementId             = 0x00;

            // The output is reset to 0 at entry, so the default case and a failed map lookup
            // return false with 0.
            dwDevPoint                    = 0;
            uint dwRangeType              = 0;
            uint dwDevValue               = 0;
            uint dwDevCount               = 0;
            uint stepInValue              = 0;
            switch (ucDevCode)
            {
                case DeviceCodeM:
                case DeviceCodeL:
                case DeviceCodeX:
                case DeviceCodeY:
                case DeviceCodeB:
                case DeviceCodeSB:
                case DeviceCodeD:
                case DeviceCodeW:
                case DeviceCodeSW:
                    {
                        // Codes in this case list are found only after CreateDeviceCodemap has
                        // run; before that the method returns false.
                        if (m_DeviceCodeMap.TryGetValue(ucDevCode, out dwRangeType))
                        {
                            // The device settings element ID comes from a static EntityAccessor
                            // lookup, and the accessor must be connected to that element before
                            // any editing value can be read.
                            if (EntityAccessor.GetDeviceSettingElementId(ref llElementId))
                            {//ソース解析対象取得
                                if (entityAccessor.ConnectEntity(llElementId, ""))
                                {//ソース解析対象接続
                                    // A nonzero status means failure. Of the outputs, only the
                                    // point value and the step multiplier are used, and their
                                    // product is returned; for example, a point value of 8 with a
                                    // step of 1024 gives 8192 points.
                                    if (0 != entityAccessor.GetEditingValue_DevRange(dwRangeType, ref dwDevValue, ref dwDevCount, ref dwDevPoint, ref stepInValue))
                                    {//デバイス点数取得
                                        return false;
                                    }
                                    //取得した値の乗算を行い返却
                                    dwDevPoint = dwDevPoint * stepInValue;
                                }
                                else
                                {//ソース解析対象なし
                                    return false;
                                }
                            }
                            else
                            {//デバイス取得先なし
                                return false;
                            }		
                        }
                        else
                        {//該当デバイスコードなし
                            return false;	
                        }
                    }
                    // The switch is left here only after dwDevPoint has been set; each failed step
                    // has already returned false.
                    break;
                case DeviceCodeRD:
                    {
                        if (m_DeviceCodeMap.TryGetValue(ucDevCode, out dwRangeType))
                        {
                            if (EntityAccessor.GetDeviceSettingElementId(ref llElementId))
                            {//ソース解析対象取得
                                if (entityAccessor.ConnectEntity(llElementId, ""))
                                {//ソース解析対象接続
                                    // RD's capacity is read as one unsigned integer instead of as
                                    // a range setting.
                                    if (0 != entityAccessor.GetEditingValue_UInteger(dwRangeType, ref dwDevPoint))
                                    {//デバイス点数取得
                                        return false;
                                    }
                                    // The stored capacity is scaled by 1024, so a stored 4 becomes
                                    // 4096 points.
                                    dwDevPoint = dwDevPoint * 1024;
                                }
                                else
                                {//ソース解析対象なし
                                    return false;
                                }
                            }
                            else
                            {//デバイス取得先なし
                                return false;
                            }
                        }
                        else
                        {//該当デバイスコードなし
                            return false;
                        }
                    }
                    break;
                case DeviceCodeR:
                case DeviceCodeZR:
                    {
                        if (m_DeviceCodeMap.TryGetValue(ucDevCode, out dwRangeType))
                        {
                            // R and ZR read their capacity from the PcFileSettings element found
                            // by GetPcFileSettingElementId, not from the device settings element.
                            if (GetPcFileSettingElementId(ref llElementId))
                            {//ソース解析対象取得
                                if (entityAccessor.ConnectEntity(llElementId, ""))
                                {//ソース解析対象接続
                                    if (0 != entityAccessor.GetEditingValue_UInteger(dwRangeType, ref dwDevPoint))
                                    {//デバイス点数取得
                                        return false;
                                    }
                                    if (DeviceCodeR == ucDevCode)
                                    {//Rのとき
                                        // Only R is capped. A capacity of 40000 returns 32768
                                        // (RDeviceMaxPoint), while ZR returns the stored capacity
                                        // unchanged.
                                        if (SimpleDevCommFunction.RDeviceMaxPoint <= dwDevPoint)
                                        {
                                            dwDevPoint = SimpleDevCommFunction.RDeviceMaxPoint;
                                        }
                                    }
                                }
                                else
                                {//ソース解析対象なし
                                    return false;
                                }
                            }
                            else
                            {//デバイス取得先なし
                                return false;
                            }
                        }
                        else
                        {//該当デバイスコードなし
                            return false;
                        }
                    }
                    break;
                case DeviceCodeSD:
                    {
                        // SD and SM need no project lookup and always succeed with a fixed count.
                        dwDevPoint = SDDeviceMaxPoint;
                    }
                    break;
                case DeviceCodeSM:
                    {
                        // SM uses the SD constant; both constants are 4096, so the result equals
                        // SMDeviceMaxPoint.
                        dwDevPoint = SDDeviceMaxPoint;
                    }
                    break;

                default:
                    // G and every unlisted code end here. CheckDeviceRange handles G through
                    // CheckGDeviceRange instead of this method.
                    return false;
            }
			// This is reached only by cases that have set dwDevPoint.
			return true;
        }

        /// <summary>
        /// デバイス点数取得（キャッシュより）
        /// </summary>
        public bool GetDevRangeByCache(byte ucDevCode, ref uint dwDevPoint)
        {
            // A cached count is returned without reading the project entities, so a setting
            // changed after the first successful lookup is not seen by this instance.
            if (m_DeviceRangeMap.TryGetValue(ucDevCode, out dwDevPoint))
            {
                return true;
            }

            if ( GetDevRange( ucDevCode, ref dwDevPoint ) )
            {
                // Only successes are cached, so a failed lookup is tried again on the next call.
                // Add cannot meet a duplicate key because the lookup above has just missed.
                m_DeviceRangeMap.Add(ucDevCode, dwDevPoint);
                return true;
            }

            return false;
        }

        /// <summary>
        /// デバイス点数番号取得
        /// </summary>
        /// <returns>取得成功時：True</returns>
        public bool GetDevNo(string szTargetDevStr, ref uint dwDevNo)
        {
            try
            {
                // The checked conversion throws when the analyzer's device number does not fit in
                // uint. That exception, like any analyzer exception, gives false and leaves
                // dwDevNo at the caller's value.
                dwDevNo = checked((uint)m_deviceAnalyzer.GetDeviceNo( szTargetDevStr ));
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Pcファイル設定要素のノードIDを取得する。
        /// </summary>
        /// <param name="llElementID">ノードID</param>
        /// <returns>true：成功  false：失敗</returns>
        public bool GetPcFileSettingElementId(ref ulong llElementID)
        {
            // The using block disposes the provider on both the success path and the not-found
            // path.
            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot ProjectInfo = entityProvider.FindRoot("Project");

                Mileria.GXW3.Entity.Managed.Framework.IElement element = null;
                // Only the children of the first own-CPU parameter node that have the CPU-info
                // parameter type are searched, and the first one named PcFileSettings is taken.
                foreach (Mileria.GXW3.Entity.Managed.Framework.IElement element1 in ((Mileria.GXW3.Entity.Managed.Framework.IElement)ProjectInfo).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterOwnCpuInfo).FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuInfo))
                {
                    if ("PcFileSettings" == element1.Name)
                    {
                        element = element1;
                        break;
                    }
                }

                if (null == element)
                {
                    // llElementID is left unchanged when no such child exists.
                    return false;
                }

                llElementID = element.Id;
                return true;
            }
        }

        /// <summary>
        /// エラーメッセージ取得
        /// </summary>
        /// <param name="ErrorCode">エラーコード</param>
        /// <param name="szMessageParam">メッセージパラメータ</param>
        /// <returns>エラーメッセージ</returns>
        public string GetErrorMessage(UInt32 ErrorCode, string szMessageParam)
        {
            string error;
            // Codes 2 and 5 equal CheckResultDeviceError and CheckResultNotMult16, and 3 and 4 are
            // the port errors set by CheckGDeviceRange, so results from the check methods can be
            // passed in directly.
            switch (ErrorCode)
            {
                case 1: /* 先頭デバイスに不正なデバイスが指定されています。 */
                    error = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S30IDS_PARAM_SIMPLE_SETTING_BEGIN_NG);
                    break;
                case 2: /* デバイスの範囲が正しくありません。 */
                    error = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S30IDS_PARAM_RANGE_NG);
                    break;
                case 3:
                    // Codes 3 and 4 share one message, filled with the allowed G range of port 1
                    // (722500 to 1246787) or of port 2 (2722500 to 3246787).
                    error = String.Format(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S30IDS_PARAM_RANGE_G_NG), GDevicePort1MinPoint.ToString(),
                        GDevicePort1MaxPoint.ToString());
                    break;
                case 4:
                    error = String.Format(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S30IDS_PARAM_RANGE_G_NG), GDevicePort2MinPoint.ToString(),
                        GDevicePort2MaxPoint.ToString());
                    break;
                case 6:
                    error = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S30IDS_PARAM_RANGE_G_DUPLICATION_NG);
                    break;
                case 5:/* デバイスの補正を行います。よろしいですか？ */
                    // Only code 5 uses szMessageParam; every other code ignores it.
                    error = String.Format(StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S30IDS_PARAM_RANGE_CORRECT_CONFIRM), szMessageParam);
                    break;
                // Code 0, which means no error, and any unknown code both give an empty string.
                case 0:
                    error = "";
                    break;
                default: /* なし */
                    error = "";
                    break;
            }
            return error;
        }

        /// <summary>
        /// 交信データからデバイスを取り出す。
        /// </summary>
        /// <param name="stElement">交信データ非解析値</param>
        /// <param name="stElementNotConvert">交信データ解析値取得する領域</param>
        /// <param name="stElementConvert">交信データ解析値</param>
        /// <param name="stStartDeviceName">スタート番号デバイス</param>
        public void GetDeviceData(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, 
            ref Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 stElementNotConvert,
            ref Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 stElementConvert,
            ref Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stStartDeviceName)
        {
            // The frame type decides which parsed layout the byte list is decoded into: 0x41 and
            // 0x49 go into stElementNotConvert, 0x51 and 0x59 into stElementConvert. For any other
            // frame type, neither structure nor stStartDeviceName is changed.
            if ((FrameTypeSdBufRead == stElement.byteFrameType) || (FrameTypeSdBufWrite == stElement.byteFrameType))
            {
                // SD領域データ読み書き設定
                stElementNotConvert.SetByteDataList(stElement.byteDataArray.ToArray());
                // The start device is copied out of the parsed structure so the editor can work on
                // it alone.
                stStartDeviceName = stElementNotConvert.stDeviceName;
            }
            else if ((FrameTypeRanBufRead == stElement.byteFrameType) || (FrameTypeRanBufWrite == stElement.byteFrameType))
            {
                // ランダムアクセスバッファデータ読み書き設定
                stElementConvert.SetByteDataList(stElement.byteDataArray.ToArray());
                stStartDeviceName = stElementConvert.stDeviceName;
            }
        }

        /// <summary>
        /// デバイスを交信データに設定する。
        /// </summary>
        /// <param name="stElement">交信データ非解析値</param>
        /// <param name="stElementNotConvert">交信データ解析値</param>
        /// <param name="stElementConvert">交信データ解析値</param>
        /// <param name="stStartDeviceName">スタート番号デバイス</param>
        public void SetDeviceData(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement,
            Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 stElementNotConvert,
            Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 stElementConvert,
            Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stStartDeviceName)
        {
            // This reverses GetDeviceData. The start device is placed into the parsed structure
            // for the frame type, which is then serialized into a new byte list that replaces
            // stElement.byteDataArray. Any other frame type leaves stElement as it was.
            if ((FrameTypeSdBufRead == stElement.byteFrameType) || (FrameTypeSdBufWrite == stElement.byteFrameType))
            {
                // SD領域データ読み書き設定
                stElementNotConvert.stDeviceName = stStartDeviceName;
                stElement.byteDataArray = new List<byte>(stElementNotConvert.GetByteDataList());
            }
            else if ((FrameTypeRanBufRead == stElement.byteFrameType) || (FrameTypeRanBufWrite == stElement.byteFrameType))
            {
                // ランダムアクセスバッファデータ読み書き設定
                stElementConvert.stDeviceName = stStartDeviceName;
                stElement.byteDataArray = new List<byte>(stElementConvert.GetByteDataList());
            }
        }

        /// <summary>
        /// パケットに応じたデバイス使用ワード長を計算する。
        /// </summary>
        /// <param name="byteFrameType">フレームタイプ</param>
        /// <param name="stElementNotConvert">交信データ解析値</param>
        /// <param name="stElementConvert">交信データ解析値</param>
        /// <returns>デバイス使用ワード長</returns>
        public uint GetWordLength(byte byteFrameType, 
            Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 stElementNotConvert,
            Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 stElementConvert)
        {
            // The result stays 0 when the frame type is none of the four known ones.
            uint dwWordLength = 0;

            // 初期化
            Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stDevice = new Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB();

            // Each of the four frame types has its own used-point calculation on the parsed
            // structure, and the start device is taken from the same structure.
            if ((FrameTypeSdBufRead == byteFrameType) || (FrameTypeSdBufWrite == byteFrameType))
            {
                if (FrameTypeSdBufRead == byteFrameType)
                {
                    dwWordLength = stElementNotConvert.GetUsedPoints_0x41();
                }
                else
                {
                    dwWordLength = stElementNotConvert.GetUsedPoints_0x49();
                }

                stDevice = stElementNotConvert.stDeviceName;
            }
            else if ((FrameTypeRanBufRead == byteFrameType) || (FrameTypeRanBufWrite == byteFrameType))
            {
                if (FrameTypeRanBufRead == byteFrameType)
                {
                    dwWordLength = stElementConvert.GetUsedPoints_0x51();
                }
                else
                {
                    dwWordLength = stElementConvert.GetUsedPoints_0x59();
                }
                stDevice = stElementConvert.stDeviceName;
            }


            // ビットデバイスは16ビット単位でワード長に換算する
            if (stDevice.IsBitDevice())
            {
                // Bit counts become words by integer division, so 32 bit points give 2 words and
                // any remainder is dropped: 20 bit points give 1.
                dwWordLength = dwWordLength / 16;
            }

            return dwWordLength;
        }

        /// <summary>
        /// デバイスレンジチェック
        /// </summary>
        /// <param name="stStartDevice">先頭のデバイス</param>
        /// <param name="stEndDevice">末尾のデバイス。</param>
        /// <returns>エラーコード</returns>
        public uint CheckDeviceRange(Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stStartDevice, Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stEndDevice)
        {
            // The result is CheckResultOk (0) or CheckResultDeviceError (2); for G it can also be
            // port code 3 or 4 from CheckGDeviceRange.
            uint error = 0;

            if (DeviceCodeG == stStartDevice.ucDevCode)
            {   //Gデバイスの場合、アドレスが正しいものかチェックする。
                uint dwMaxPoint = 0;
                // Only the success flag and the error code of the G check are used here; its
                // dwMaxPoint is not.
                if (false == CheckGDeviceRange(out  error, stStartDevice, stEndDevice, out dwMaxPoint))
                {
                    // A port that cannot be read, or a port other than 1 or 2, is reported as a
                    // device error.
                    return CheckResultDeviceError;
                }
            }
            else
            {
                uint dwMaxPoint = 0;
                // For devices other than G, only the end device number is compared with the point
                // count for the start device's code, which needs CreateDeviceCodemap for map-based
                // codes. Valid numbers run from 0 to count minus 1, so with 8192 points an end of
                // 8191 passes and 8192 gives 2.
                if ( false == GetDevRange( stStartDevice.ucDevCode, ref dwMaxPoint ) )
                {
                    return CheckResultDeviceError;
                }

                // 点数以下ならエラー
                error = ( dwMaxPoint <= stEndDevice.dwDevNo )
                    ? CheckResultDeviceError
                    : CheckResultOk;
            }

            return error;
        }

        /// <summary>
        /// デバイス名称よりデバイスを設定する。
        /// </summary>
        /// <param name="szDeviceString">デバイス名。</param>
        /// <param name="stDeviceName">変換デバイス設定データ。</param>
        public bool SetDeviceString(String szDeviceString, ref Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stDeviceName)
        {
            // 入力チェック
            if (false == IsValidDevice(szDeviceString))
            {
                // 異常
                stDeviceName.ucDevCode = 0;
                stDeviceName.ucExtCode = 0;
                stDeviceName.dwDevNo = 0;
                stDeviceName.dwExtNo = 0;
                // An invalid string always returns false with all four fields of stDeviceName
                // zeroed. Validation runs on the text as typed, before it is upper-cased.
                return false;
            }
            // 文字列型を大文字に置換する。
            szDeviceString = szDeviceString.ToUpperInvariant();

            try
            {
                // A G entry is written in the short form, such as G100. Before analysis it is
                // rebuilt as an extended device string for this unit's module, with the number
                // after G as the device number.
                if(szDeviceString.StartsWith("G"))
                {
                    uint ioNo = 0u;
                    // ioNo is the stored I/O number divided by 16, so 0x40 gives 4. When the unit
                    // is not system-mounted, the INVALID_IOLADDRESS marker leaves ioNo at 0.
                    if(INVALID_IOLADDRESS != m_dwIONo)
                    {
                        ioNo = m_dwIONo / 16u;
                    }
                    // Parsing throws a format exception, and so returns false, when nothing
                    // numeric follows G. A value above uint.MaxValue makes the checked cast below
                    // throw an overflow exception.
                    ulong netNo = ulong.Parse(szDeviceString.Remove(0,1));
                    // The analyzer builds the extended G string from the G code, the extended-unit
                    // prefix code, the parsed number and ioNo; that string replaces the typed text
                    // for the steps below.
                    szDeviceString = m_deviceAnalyzer.GetDeviceString(
                        DeviceCodeG,
                        Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DevicePCode.DevicePCode_EXTU,
                        checked((uint)netNo),
                        ioNo,
                        false,
                        0);
                }
                //入力文字列をノーマライズする
                szDeviceString = m_deviceAnalyzer.Normalize(szDeviceString);
                //デバイス解析を行い、変換デバイス設定データを作成する。
                m_deviceAnalyzer.GetDeviceCode(szDeviceString, out stDeviceName.ucDevCode, out stDeviceName.ucExtCode);
                // A device number that does not fit in uint raises an OverflowException from the
                // checked conversion.
                stDeviceName.dwDevNo = checked((uint)m_deviceAnalyzer.GetDeviceNo(szDeviceString));

                if (DeviceCodeG==stDeviceName.ucDevCode)
                {   //Ｇデバイスの場合、外部アドレスを取得する。
                    // Only G devices get an extended number; for any other code, dwExtNo keeps
                    // whatever stDeviceName held on entry.
                    stDeviceName.dwExtNo = m_deviceAnalyzer.GetExtendedDeviceNo(szDeviceString);
                }
            }
            catch (System.Exception ex)
            {
                //変換できない場合はエラー(ウォッチと違うのはG中継モジュールArmの仕様)
                stDeviceName.ucDevCode = 0;
                stDeviceName.ucExtCode = 0;
                stDeviceName.dwDevNo = 0;
                stDeviceName.dwExtNo = 0;
                // Every exception zeroes the record. An OverflowException then returns true with
                // that zeroed record, while any other exception returns false.
                if (ex is System.OverflowException)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 変換デバイス設定データより、デバイス名称を返す。
        /// </summary>
        /// <param name="stDeviceName">変換デバイス設定データ。</param>
        /// <returns>デバイス名称。</returns>
        public String GetDeviceString(Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stDeviceName)
        {
            String szDeviceName = string.Empty;

            try
            {
                // Any analyzer exception gives an empty string instead of propagating.
                szDeviceName = m_deviceAnalyzer.GetDeviceString(stDeviceName.ucDevCode,
                    stDeviceName.ucExtCode,
                    stDeviceName.dwDevNo,
                    stDeviceName.dwExtNo,
                    false,
                    0);

            }
            catch
            {
                return String.Empty;
            }

            if (DeviceCodeG == stDeviceName.ucDevCode)
            {
                // For G, the analyzer output has a module part in front of the G, as in the U0\G
                // form that IsValidDevice accepts. Everything before the first G is cut off, so
                // U4\G100 becomes G100, the form SetDeviceString takes.
                szDeviceName = szDeviceName.Remove(0, szDeviceName.IndexOf("G"));
            }

            return szDeviceName;
        }

        /// <summary>
        /// デバイスが正しい形式かを確認する。
        /// </summary>
        ///  <param name="szDeviceString">チェック対象となるデバイス名称。</param>
        /// <returns> 形式が正しい場合、true。形式が正しくない場合、false。</returns>
        public bool IsValidDevice(String szDeviceString)
        {
            // A space or either parenthesis anywhere in the text rejects it before any analysis.
            if( System.Text.RegularExpressions.Regex.IsMatch( szDeviceString, DisableChar ) )
			{
				return false;
			}

            // A string the analyzer does not take as a plain device gets one more chance below as
            // a module-relative device. Extended, indexed, suffixed, bit-specified,
            // digit-specified, indirect and local forms all count as not plain.
            if ((String.IsNullOrEmpty(szDeviceString))
                || (false == m_deviceAnalyzer.IsDeviceString(szDeviceString))
                || (true == m_deviceAnalyzer.HasExtendedDevice(szDeviceString))
                || (true == m_deviceAnalyzer.HasIndexForDevice(szDeviceString))
                || (true == m_deviceAnalyzer.HasSuffix(szDeviceString))
                || (true == m_deviceAnalyzer.IsBitSpecified(szDeviceString))
                || (true == m_deviceAnalyzer.IsDigit(szDeviceString))
                || (true == m_deviceAnalyzer.IsIndirect(szDeviceString))
                || (true == m_deviceAnalyzer.IsLocalDevice(szDeviceString))
                )

            {
                //ローカルデバイス(U0\等)はNGだが、U0\Gのみ通常デバイス指定として別に扱う。
                if ((false == m_deviceAnalyzer.IsDeviceString("U0\\" + szDeviceString))
                    || (true == m_deviceAnalyzer.HasIndexForDevice("U0\\" + szDeviceString))
                    || (true == m_deviceAnalyzer.HasSuffix("U0\\" + szDeviceString))
                    || (true == m_deviceAnalyzer.IsBitSpecified("U0\\" + szDeviceString)))
                {
                    // The string is rejected when U0\ plus the text is still not a device string,
                    // or has an index, suffix or bit specifier. Text such as G100 passes because
                    // U0\G100 is a device string, and this path makes no range check.
                    return false;
                }
            }
            else
            {        
                byte ucDivCode=0;
                byte ucExtDevCode=0;
                uint dwDevPoint=0;
                // A plain device must resolve to a code whose GetDevRange count is nonzero. G and
                // every code GetDevRange does not list fail here, and map-based codes fail until
                // CreateDeviceCodemap has run.
                if (false == GetDeviceCode(szDeviceString, out ucDivCode, out ucExtDevCode) || false == GetDevRange(ucDivCode, ref dwDevPoint) || 0 == dwDevPoint)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ビット単位のデバイスの場合、自動補正するか確認の上、１６単位の値に補正する。
        /// </summary>
        /// <param name="szTargetDevStr">チェック対象となるデバイス名称。</param>
        /// <param name="stDeviceName">チェック対象のデバイスの内部データ。</param>
        /// <returns>エラー結果。</returns>
        public uint CheckBitDeviceUnit(ref String szTargetDevStr, ref Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stDeviceName)
        {
            // ビットデバイス。
            if (stDeviceName.IsBitDevice() && (0 != (stDeviceName.dwDevNo % 16u)))
            {
                // A bit device number that is not on a 16 boundary is rounded up to the next one:
                // 35 becomes 35 + (16 - 3) = 48. Within 15 of uint.MaxValue the checked add
                // throws, which returns a device error and leaves the record unchanged.
                try
                {
                    // デバイス番号が16単位になるように補正する。
                    stDeviceName.dwDevNo = checked ( stDeviceName.dwDevNo + ( 16u - ( stDeviceName.dwDevNo % 16u ) ) );

                    // The device text is rebuilt from the corrected record so the caller receives
                    // the corrected name.
                    szTargetDevStr = m_deviceAnalyzer.GetDeviceString(stDeviceName.ucDevCode,
                        stDeviceName.ucExtCode,
                        stDeviceName.dwDevNo,
                        stDeviceName.dwExtNo,
                        false,
                        0);

                    // A text longer than 10 characters returns the error, but dwDevNo and
                    // szTargetDevStr already hold the corrected values by this point.
                    if (DeviceNameMaxLength < szTargetDevStr.Length)
                    {
                        return CheckResultDeviceError;// デバイスが不正な場合は、終了する。
                    }
                }
                catch
                {
                    return CheckResultDeviceError;
                }

                // Code 5 means a correction was made; GetErrorMessage turns that code into the
                // confirmation prompt.
                return CheckResultNotMult16; // ビットデバイスのため、デバイス番号が補正された。
            }

            // Word devices, and bit devices already on a multiple of 16, pass unchanged.
            return CheckResultOk;
        }

        /// <summary>
        /// デバイスのＧの範囲チェック。
        /// </summary>
        /// <param name="error">エラーコード(返却値)。</param>
        /// <param name="stStartDevice">先頭のデバイス。</param>
        /// <param name="stEndDevice">末尾のデバイス。</param>
        /// <param name="dwMaxPoint">選択したポートのデバイス点数(返却値)。</param>
        /// <returns>
        /// true：処理成功, false：処理失敗
        /// </returns>
        public bool CheckGDeviceRange(out uint error, Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stStartDevice, Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stEndDevice, out uint dwMaxPoint)
        {
            uint dwPortNo = 0;

            error = 0;
            dwMaxPoint = 0;

            // The port is read from this instance's element on every call. If it cannot be read,
            // the method returns false with error and dwMaxPoint both 0.
            if (false == GetPortNo(out dwPortNo))
            {
                return false;
            }

            // A start device that is not G returns true with error 0 and dwMaxPoint 0.
            if (DeviceCodeG == stStartDevice.ucDevCode)
            {
                if (1 == dwPortNo)
                {
                    // ポート１が範囲外
                    if ((GDevicePort1MinPoint > stStartDevice.dwDevNo) || (GDevicePort1MaxPoint < stEndDevice.dwDevNo))
                    {
                        // Port 1 accepts 722500 to 1246787 inclusive, so start 722500 with end
                        // 1246787 passes while end 1246788 sets error 3. The method still returns
                        // true, because error carries the range result.
                        error = 3;
                    }

                    // dwMaxPoint is set to the port's upper limit whether or not the range check
                    // failed.
                    dwMaxPoint = GDevicePort1MaxPoint;
                }
                else if (2 == dwPortNo)
                {
                    //  ポート２が範囲外
                    if ((GDevicePort2MinPoint > stStartDevice.dwDevNo) || (GDevicePort2MaxPoint < stEndDevice.dwDevNo))
                    {
                        // Port 2 checks against 2722500 to 3246787 in the same way and reports
                        // error 4.
                        error = 4;
                    }

                    dwMaxPoint = GDevicePort2MaxPoint;
                }
                else
                {
                    // Any port number other than 1 or 2 counts as a failure.
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// 取り扱うデバイス点数末尾のデバイスを取得する。
        /// </summary>
        /// <param name="stStartDevice">取り扱うデバイス先頭のデバイス。</param>
        /// <param name="dwDevPoint">デバイス点数。</param>
        /// <param name="stEndDevice">取得するデバイス末尾のデバイス。</param>
        /// <returns>true:取得成功、false:取得失敗。</returns>
        public bool GetEndDevice(Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stStartDevice, uint dwDevPoint, out Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB stEndDevice)
        {
            stEndDevice = new Mileria.GXW3.Utility.Managed.SimpleDevComm.STDEVICECODE_SB();
            // For bit devices, dwDevPoint is taken as a word count and converted to bits, so 2
            // words starting at M0 span 32 bits and end at M31.
            if (stStartDevice.IsBitDevice())
            {
                dwDevPoint = dwDevPoint * 16;
            }

            // The end number is start + count - 1, computed checked, so D100 with 10 points ends
            // at D109. A zero count from start 0, or a sum past uint.MaxValue, throws and returns
            // false. The extended number and codes are copied from the start device.
            try
            {
                // 指定デバイスの終了番号
                stEndDevice.dwDevNo = checked ( stStartDevice.dwDevNo + dwDevPoint - 1 );
                stEndDevice.dwExtNo = stStartDevice.dwExtNo;
                stEndDevice.ucDevCode = stStartDevice.ucDevCode;
                stEndDevice.ucExtCode = stStartDevice.ucExtCode;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ポート番号を取得する。
        /// </summary>
        /// <param name="dwPortNo">ポート番号</param>
        /// <returns>
        /// true：処理成功, false：処理失敗
        /// </returns>
        public bool GetPortNo(out uint dwPortNo)
        {
            // dwPortNo stays 0 when the element cannot be found or is not a MELSECNET unit info
            // node.
            dwPortNo = 0;

            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // This uses the element ID given to this instance's constructor.
                Mileria.GXW3.Entity.Managed.Framework.IElement ProjectInfo = entityProvider.FindElement(m_llElementID);

                if (null == ProjectInfo)
                {
                    return false;
                }

                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo holeProjectInfo
                    = ProjectInfo as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;

                if (null == holeProjectInfo)
                {
                    return false;
                }

                // The port is read fresh on each call; it is not stored on the instance.
                dwPortNo = holeProjectInfo.GetPortNo();
            }
            return true;
        }
        public bool GetIONo()
        {
            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                // This is the same element lookup as in GetPortNo. A missing or non-MELSECNET
                // element returns false without touching m_dwIONo.
                Mileria.GXW3.Entity.Managed.Framework.IElement pi = entityProvider.FindElement(m_llElementID);

                if (null == pi)
                {
                    return false;
                }

                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo mnpi
                    = pi as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;

                if (null == mnpi)
                {
                    return false;
                }
                // A unit that is not system-mounted gets the INVALID_IOLADDRESS marker, which
                // SetDeviceString treats as I/O number 0.
                if (!mnpi.GetSystemMounting())
                {
                    m_dwIONo = INVALID_IOLADDRESS;
                }
                else
                {
                    uint portNo = mnpi.GetPortNo();
                    // For port 2, the I/O number comes from the first MELSECNET unit info node
                    // among the parent's descendants instead of from this node; any other port
                    // uses its own.
                    if (2 == portNo)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo holeProjectInfo
                            = mnpi.Parent.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo)[0]
                            as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMELSECNETUnitInfo;
                        if (null == holeProjectInfo)
                        {
                            // If that node is not a MELSECNET unit info, false is returned and
                            // m_dwIONo keeps its previous value.
                            return false;
                        }
                        // m_dwIONo is the shared state that SetDeviceString reads, and it changes
                        // only when every lookup here succeeds.
                        m_dwIONo = holeProjectInfo.GetIONo();
                    }
                    else
                    {
                        m_dwIONo = mnpi.GetIONo();
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 指定した資源設定に対する最大プロトコル数を取得する。
        /// </summary>
        /// <param name="iResourceSetting">取得したい資源設定の番号</param>
        /// <returns>0～1までの通信資源設定ならば最大プロトコル数を、
        /// それ以降の場合は0を返す。</returns>
        /// <remarks>注記：資源タイプは[256KB,512KB]</remarks>
        public ushort GetMaxProtocolNum( int iResourceSetting )
        {
            /* SIMPLEDEV_PACKET_EXTEND が大きくなる場合は
             * 取得可能最大プロトコル数を増やさないと、資源が足りないエラーに
             * なってしまうから注意！！
             */

            if ( iResourceSetting == 0 )
            {
                /* 256KBが最大プロトコル数 */
                return 256;
            }
            else if ( 1 == iResourceSetting )
            {
                /* 512KBが最大プロトコル数 */
                return 512;
            }
            /* 全ての要件を満たさない */
            else
            {
                // Only resource settings 0 and 1 are known: 0 allows 256 protocols, 1 allows 512,
                // and any other value, negative included, gives 0. GetMaxPacketNum and
                // GetMaxPacketDataByteSize build on these numbers.
                return 0;
            }
             
        }
        /// <summary>
        /// 指定した資源設定に対する最大パケット数を取得する。
        /// </summary>
        /// <param name="iResourceSetting">取得したい資源設定の番号</param>
        /// <returns>0～1までの通信資源設定ならば最大パケット数を、
        /// それ以降の場合は0を返す。</returns>
        /// <remarks>注記：資源タイプは[256KB,512KB]</remarks>
        public ushort GetMaxPacketNum( int iResourceSetting )
        {
            /* 最大プロトコル数に対するパケット数の比は、以下である */
            const int iProtoAndPackeRatio =  3;

            // The packet limit is three times the protocol limit, giving 768 for setting 0 and
            // 1536 for setting 1; both fit in ushort.
            if ( iResourceSetting == 0 )
            {
                /* 最大プロトコル数のX倍が最大パケット数 */
                return (ushort)(GetMaxProtocolNum( iResourceSetting ) * iProtoAndPackeRatio);
            }
            else if ( 1 == iResourceSetting )
            {
                /* 最大プロトコル数のX倍が最大パケット数 */
                return (ushort)(GetMaxProtocolNum( iResourceSetting ) * iProtoAndPackeRatio);
            }
            /* 全ての要件を満たさない */
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// 資源設定に対する最大データ量を知る。
        /// </summary>
        /// <param name="iResourceSetting">取得したい資源設定の番号</param>
        /// <returns>指定した資源設定で必要となる最大データ量</returns>
        /// <remarks>注記：資源タイプは[256KB,512KB]</remarks>
        public uint GetMaxPacketDataByteSize( int iResourceSetting )
        {
            /* 最大パケット数に対するデータ量の比は、以下である */
            const int iPacketAndDataRatio  = 80; /* 20バイトx4 */
            // The byte limit is 80 bytes per packet: 768 × 80 = 61440 for setting 0 and 1536 × 80
            // = 122880 for setting 1. Other settings give 0.
            if ( iResourceSetting == 0 )
            {
                /* 最大パケット数のX倍が最大データ量 */
                return (uint)(GetMaxPacketNum( iResourceSetting )*iPacketAndDataRatio);
            }
            else if ( 1 == iResourceSetting )
            {
                /* 最大パケット数のX倍が最大データ量 */
                return (uint)(GetMaxPacketNum( iResourceSetting )*iPacketAndDataRatio);
            }
            /* 全ての要件を満たさない */
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 要素名に関する正規条件が満たされているかチェックする
        /// </summary>
        /// <param name="szElementName">要素名</param>
        /// <returns>0：エラー無し, 1：空要素, 2：制御コード</returns>
        public uint CheckElementName(String szElementName)
        {
            uint netErrorCode = 0;

            // A null or empty name gives 1, and a name with any control character, such as a tab
            // or line break, gives 2. Anything else gives 0, whitespace-only names included.
            if (String.IsNullOrEmpty(szElementName))
            {// 空要素
                netErrorCode = NameErrorEmpty;
            }
            else if (Array.Exists(szElementName.ToCharArray(), ch => Char.IsControl(ch)))
            {// 制御コード
                netErrorCode = NameErrorControl;
            }

            return netErrorCode;
        }

        /// <summary>
        /// デバイス設定データ（チェック結果用）を変換する。（G0-127←→2000000-2000127)
        /// </summary>
        /// <param name="dwPortNo">ポート番号</param>
        /// <param name="stDevice">デバイス（装置の先頭デバイスに、各ポートの先頭デバイスを加えたデバイスで設定される。)</param>
        public void ChangeGDeviceForImportRecCompResult(uint dwPortNo, ref ST_PARAM_EDEVICE stDevice)
        {
            // Only G devices are converted; other devices pass through unchanged.
            if (DeviceCodeG == stDevice.ucDevCode)
            {
                // dwDevNo is adjusted in place through the ref parameter.
                ChangeGDevice(dwPortNo, ref stDevice.dwDevNo);
            }
        }

        /// <summary>
        /// 交信データ（取り込みエディター用）を変換する。（G0-127←→2000000-2000127)
        /// </summary>
        /// <param name="dwPortNo">ポート番号</param>
        /// <param name="stSimDevElement">交信データ</param>
        public void ChangeGDeviceForImportPacketElement(uint dwPortNo, ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stSimDevElement)
        {
            // The byte list is parsed only to read and adjust the start device, and it is
            // rewritten only when that device is G, so all other packets keep their original
            // bytes. Unknown frame types are left alone.
            if ((FrameTypeSdBufRead == stSimDevElement.byteFrameType) || (FrameTypeSdBufWrite == stSimDevElement.byteFrameType))
            {
                //SD領域データ読み書き
                Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 stElementNotConvert
                    = new Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
                stElementNotConvert.SetByteDataList(stSimDevElement.byteDataArray.ToArray());
                // The device code is checked after decoding, on the parsed start device rather
                // than on the raw bytes.
                if (DeviceCodeG == stElementNotConvert.stDeviceName.ucDevCode)
                {
                    ChangeGDevice(dwPortNo, ref stElementNotConvert.stDeviceName.dwDevNo);
                    // The old list is cleared and replaced with a new list serialized from the
                    // adjusted structure.
                    stSimDevElement.byteDataArray.Clear();
                    stSimDevElement.byteDataArray = new List<byte>(stElementNotConvert.GetByteDataList());
                }
            }
            else if ((FrameTypeRanBufRead == stSimDevElement.byteFrameType) || (FrameTypeRanBufWrite == stSimDevElement.byteFrameType))
            {
                //ランダムアクセスバッファデータ読み書き
                Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 stElementConvert
                    = new Mileria.GXW3.Utility.Managed.SimpleDevComm.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
                stElementConvert.SetByteDataList(stSimDevElement.byteDataArray.ToArray());
                if (DeviceCodeG == stElementConvert.stDeviceName.ucDevCode)
                {
                    ChangeGDevice(dwPortNo, ref stElementConvert.stDeviceName.dwDevNo);
                    stSimDevElement.byteDataArray.Clear();
                    stSimDevElement.byteDataArray = new List<byte>(stElementConvert.GetByteDataList());
                }
            }
        }
        #endregion

        #region 内部処理

        /// <summary>
        /// Gデバイスの値を変更する。
        /// ポート１の場合：ポート１の最大点数を超える値から2000000を引く。
        /// ポート２の場合：ポート２の最小点数未満の値に2000000を加える。
        /// </summary>
        /// <param name="dwPortNo">ポート番号。</param>
        /// <param name="dwDevNo">変更する値。</param>
        private void ChangeGDevice(uint dwPortNo, ref uint dwDevNo)
        {
            // The offset 0x1E8480 is 2,000,000, the gap between the port 1 and port 2 ranges
            // (722500 and 2722500). On port 1, a number above the port 1 limit is moved down, so
            // 2722500 becomes 722500.
            if (1 == dwPortNo)
            {
                // ポート１の場合
                if (GDevicePort1MaxPoint < dwDevNo)
                {
                    dwDevNo = dwDevNo - 0x1E8480;
                }
            }
            else if (2 == dwPortNo)
            {
                // ポート２の場合
                if (GDevicePort2MinPoint > dwDevNo)
                {
                    // On port 2, a number below the port 2 minimum is moved up, so 722500 becomes
                    // 2722500. Numbers already in range, and ports other than 1 and 2, are left as
                    // they are.
                    dwDevNo = dwDevNo + 0x1E8480;
                }
            }

            return;
        }
        #endregion
    }
}
