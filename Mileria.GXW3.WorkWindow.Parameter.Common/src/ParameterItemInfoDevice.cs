/*
 * Holds a device setting as display text and converts it to and from the entity's packed device
 * code and device number. InitializeItem reads the code and number and turns them into text
 * through CDeviceAnalyzerProxy. SetValueString normalizes typed text via TryParse, records an
 * EdittingData entry and notifies listeners with the re-encoded code and number. RegistValue
 * encodes the text again and writes it to the entity. Each conversion creates its own
 * CDeviceAnalyzerProxy, and the packed code keeps the state code in the low byte and the device
 * code in bits 16-23.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// デバイス文字列を扱うパラメータ項目情報クラスです。
    /// </summary>
    public class ParameterItemInfoDevice : ParameterItemInfo
    {
        #region メンバ変数

        /// <summary>
        /// The default is copied from DefaultValue as given, without normalization, so
        /// IsDefaultValue compares raw default text against analyzer-produced edit text.
        /// </summary>
        string m_szDefaultValue;                    // 既定値（表示値）
        string m_szEditValue;                       // 設定値（表示値）

        #endregion

        #region コンストラクタ

        // コンストラクタ
        public ParameterItemInfoDevice( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
            m_szDefaultValue = "";
            m_szEditValue = "";
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// 項目を初期化します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool InitializeItem()
        {
            // 既定値の設定
            m_szDefaultValue = DefaultValue;

            // レジスト値の設定
            if( GetEntitySettingValue() == true )
            {
                uint dwDevCode = 0;
                uint dwDevNo = 0;
                // Read only when GetEntitySettingValue returns true; otherwise the edit text stays
                // empty.
                uint result = m_EntityAccessor.GetEditingValue_Device( NodeID, ref dwDevCode, ref dwDevNo );
                if( result != EntityLightReturnCode.ELR_NoError )
                {
                    return false;
                }
                ConvertDev_CodeToString( dwDevCode, dwDevNo, ref m_szEditValue );
            }
            return true;
        }
        /// <summary>
        /// 設定値の文字列を取得します。
        /// </summary>
        /// <param name="szString">表示する文字列</param>
        public override void GetValueString( ref string szString )
        {
            // 表示更新
            if( string.IsNullOrEmpty( m_szEditValue ) == true )
            {
                szString = "";
                return;
            }
            szString = m_szEditValue;
        }
        /// <summary>
        /// 指定した文字列を設定する前処理をします。
        /// </summary>
        /// <param name="szString">表示する文字列</param>
        /// <returns>編集操作クラス</returns>
        public override EdittingData SetValueString( string szString )
        {
            EdittingData Editting = new EdittingData();
            // TryParse を経由して実際に設定する値を取得
            string szReviceString = szString;
            // The warning that TryParse returns is not checked. For text that is not a device
            // string, szReviceString keeps the raw input, and that input is what gets stored.
            TryParse(szString, ref szReviceString, false);
            // The comparison is on normalized text, so entering another spelling of the current
            // device produces no edit.
            if( szReviceString != m_szEditValue )
            {
                Editting.Col = DispCol;
                Editting.Row = DispRow;
                Editting.BeforeString = m_szEditValue;
                Editting.AfterString = szReviceString;
                m_szEditValue = szReviceString;
                Modified = true;
                this.NotifyChange( m_szEditValue );
            }
            return Editting;
        }
        /// <summary>
        /// 編集中の設定値をレジストへ反映します。
        /// </summary>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue()
        {
            return RegistValue( m_szEditValue );
        }
        /// <summary>
        /// 指定した文字列の設定値をレジストへ反映します。
        /// </summary>
        /// <param name="szDevString">デバイスを表す文字列</param>
        /// <returns>成功か失敗か</returns>
        public override bool RegistEditValue( string szEditValue )
        {
            return RegistValue( szEditValue );
        }
        /// <summary>
        /// 既定値に戻します。
        /// </summary>
        public override EdittingData RestoreDefaultValue()
        {
            EdittingData Editting = new EdittingData();
            if( m_szEditValue != m_szDefaultValue )
            {
                Modified = true;
                Editting.Col = DispCol;
                Editting.Row = DispRow;
                Editting.BeforeString = m_szEditValue;
                Editting.AfterString = m_szDefaultValue;
                m_szEditValue = m_szDefaultValue;
                this.NotifyChange( m_szEditValue );
            }
            return Editting;
        }
        /// <summary>
        /// 既定値と現在値の一致を調べます。
        /// </summary>
        /// <returns>既定値と現在値の一致結果</returns>
        public override bool IsDefaultValue()
        {
            return m_szEditValue == m_szDefaultValue;
        }
        /// <summary>
        /// 入力された文字列が、設定値を構成する文字列の種類からなっているかを検査します。 
        /// </summary>
        /// <param name="szString">設定値を構成する文字列</param>
        /// <param name="szReviceString">修正した文字列</param>
        /// <param name="bMessage">エラーメッセージを表示する必要が有れば、Trueを指定する</param>
        /// <returns>文字列の種類からなっている場合は、true、それ以外はfalse</returns>
        public override uint TryParse( string szString, ref string szReviceString, bool bMessage = false )
        {
            // Returns 3 for empty input when IsValidSetting is false, and for text the analyzer
            // does not accept as a device; otherwise it returns 0. Only a recognized device string
            // changes szReviceString, and bMessage is not used.
            uint uiWarning = 0;
            // チェック
            string szWork = szString;
            if( string.IsNullOrEmpty( szWork ) == true )
            {
                // 空欄は直しようが無いので、許可不許可だけ
                if( IsValidSetting() == false )
                {
                    uiWarning = 3;
                }
            }
            else if( IsDeviceString( szWork ) == true )
            {
                // デバイスを解析して正規化文字列に変換
                NormalizeDeviceString( szWork, ref szReviceString );
            }
            else
            {
                uiWarning = 3;
            }

            return uiWarning;
        }
        /// <summary>
        /// 項目値をクリップボードに入れる文字列を取得します。
        /// </summary>
        /// <returns>クリップボード文字列</returns>
        public override string GetClipString()
        {
            // 項目が禁止なら禁止文字列（違うかも…）
            if( ItemValid == false && InvalidValue != "" )
            {
                return InvalidValue;
            }
            string szWork = "";
            this.GetValueString( ref szWork );
            return szWork;
        }
        #endregion

        #region メンバ関数

        /// <summary>
        /// 指定した文字列の設定値をレジストへ反映します。
        /// </summary>
        /// <param name="szValue">設定する文字列</param>
        /// <returns>成功か失敗か</returns>
        private bool RegistValue( string szValue )
        {
            // Empty text writes nothing to the device node and calls only RegistSetting(false).
            if( string.IsNullOrEmpty( szValue ) == true )
            {
                return RegistSetting( false );
            }

            // 表示値文字列をコードに設定する
            uint dwDevCode = 0;
            uint dwDevNo = 0;
            // If the text is not a device string, the code and number stay 0 and those zeros are
            // written.
            ConvertDev_StringToCode( szValue, ref dwDevCode, ref dwDevNo );

            // レジスト反映
            uint result = m_EntityAccessor.SetEditingValue_Device( NodeID, ref dwDevCode, ref dwDevNo );
            if( result != EntityLightReturnCode.ELR_NoError )
            {
                return false;
            }
            if( RegistSetting( true ) == false )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイスコードとデバイス番号を、デバイス文字列に変換します。
        /// </summary>
        /// <param name="szDevString">デバイス文字列</param>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="dwDevNo">デバイス番号</param>
        private void ConvertDev_CodeToString( uint dwDevCode, uint dwDevNo, ref string szDevString )
        {
            CDeviceAnalyzerProxy DevAnaZip = new CDeviceAnalyzerProxy();
            // The low byte becomes the state code and bits 16-23 the device code, so 0x00050003
            // gives state 3 and device 5. The byte casts drop bits 8-15 and 24-31.
            byte byStateCode = (byte)( dwDevCode & 0x0000ffff );
            byte byDeviceCode = (byte)( ( dwDevCode & 0xffff0000 ) >> 16 );
            szDevString = DevAnaZip.GetDeviceString( byStateCode, byDeviceCode, dwDevNo, 0, false, 0 );
        }
        /// <summary>
        /// デバイス文字列を、値 デバイスコードとデバイス番号に変換します。
        /// </summary>
        /// <param name="szDevString">デバイス文字列</param>
        /// <param name="dwDevCode">デバイスコード</param>
        /// <param name="dwDevNo">デバイス番号</param>
        private void ConvertDev_StringToCode( string szDevString, ref uint dwDevCode, ref uint dwDevNo )
        {
            CDeviceAnalyzerProxy DevAnaZip = new CDeviceAnalyzerProxy();
            // Text that is not a device string leaves both ref outputs unchanged, so callers see
            // the zeros they passed in.
            if( DevAnaZip.IsDeviceString( szDevString ) == true )
            {
                byte byState = 0;
                byte byDevice = 0;
                DevAnaZip.GetDeviceCode( szDevString, out byState, out byDevice );
                dwDevCode = byState;
                // Reverses the unpacking in ConvertDev_CodeToString: state 3 and device 5 give
                // 0x00050003.
                dwDevCode = dwDevCode | ( (uint)byDevice << 16 );
                dwDevNo = (uint)DevAnaZip.GetDeviceNo( szDevString );
            }
        }
        /// <summary>
        /// デバイスの文字列を正規化デバイスの文字列に変更する。
        /// </summary>
        /// <param name="szTargetDevStr">基を表すデバイスの文字列</param>
        /// <param name="szNormalizeDevStr">正規化したデバイスの文字列</param>
        private void NormalizeDeviceString( string szTargetDevStr, ref string szNormalizeDevStr )
        {
            CDeviceAnalyzerProxy DevAnaZip = new CDeviceAnalyzerProxy();
            szNormalizeDevStr = DevAnaZip.Normalize( szTargetDevStr );
        }
        /// <summary>
        /// デバイス文字列がデバイスを表しているか検査する。
        /// </summary>
        /// <param name="szTargetDevStr">基を表すデバイスの文字列</param>
        /// <returns>デバイスを表しているか</returns>
        private bool IsDeviceString( string szTargetDevStr )
        {
            CDeviceAnalyzerProxy DevAnaZip = new CDeviceAnalyzerProxy();
            return DevAnaZip.IsDeviceString( szTargetDevStr );
        }
        /// <summary>
        /// パラメータ値変更通知を送信します。
        /// </summary>
        /// <param name="szValue">設定値</param>
        private void NotifyChange( string szValue )
        {
            if( m_EventTransferInstance.IsRegistNode( m_EntityAccessor.ConnectElementID, NodeID ) == true )
            {
                uint dwDevCode = 0;
                uint dwDevNo = 0;
                // The text is re-encoded here so listeners receive the packed code and number
                // rather than the display string.
                ConvertDev_StringToCode( szValue, ref dwDevCode, ref dwDevNo );

                // 通知送信
                ParamEventArgs data = m_EntityAccessor.CreateIntParamData_Device( dwDevCode, dwDevNo );
                m_EventTransferInstance.FireNotify( m_EntityAccessor.ConnectElementID, NodeID, data );
            }
        }
        #endregion
    }
}
