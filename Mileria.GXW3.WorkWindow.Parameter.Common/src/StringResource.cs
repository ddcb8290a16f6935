/*
 * A process-wide singleton that returns UI strings from a StringTable. It can redirect string IDs
 * through a substitution table that the hardware-info service supplies for the current CPU.
 * Assigning a different CpuInfo rebuilds that table. GetString then looks up the replacement ID
 * and falls back to the requested one. The same StringTable culture and font name drive the
 * code-page helpers and the control font adjustment.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;

    /// <summary>
    /// メッセージを取得する
    /// </summary>
    public class StringResource
    {
        private StringTable m_StringTable;
        private ST_PARAM_CPU_INFO m_cpuInfo;

        /// <summary>
        /// For Singleton Instance
        /// </summary>
        private static StringResource m_OwnInstance = new StringResource();

        /// <summary>
        /// For Singleton Instance
        /// </summary>
        /// <returns>Derived instance</returns>
        public static StringResource GetInstance()
        {
            // Returns the single instance created by the static field initializer, the same object
            // that Instance returns.
            return m_OwnInstance;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private StringResource()
        {
            // Runs once, when m_OwnInstance is initialized, so the string table exists before any
            // caller can reach the instance.
            this.m_StringTable = StringTable.CreateStringTable<StringResource>(this);
        }

        /// <summary>
        /// プロパティ Instance
        /// </summary>
        public static StringResource Instance
        {
            get { return StringResource.m_OwnInstance; }
        }

        /// <summary>
        /// Maps a requested string ID to the ID actually fetched. It is cleared and refilled by
        /// GetOtherModuleResourceIDTbl.
        /// </summary>
        private System.Collections.Generic.Dictionary<GXW3StringID, GXW3StringID> OtherModuleResourceIDTbl = new System.Collections.Generic.Dictionary<GXW3StringID, GXW3StringID>();

        /// <summary>
        /// プロパティ CpuInfo
        /// </summary>
        public ST_PARAM_CPU_INFO CpuInfo
        {
            get { return this.m_cpuInfo; }
            set
            {
                // 等しいCPUならスルーする
                if (this.m_cpuInfo == value)
                {
                    // Equality uses == on ST_PARAM_CPU_INFO, and an equal value skips the table
                    // rebuild.
                    return;
                }

                // The table is rebuilt before the new CPU is stored. m_cpuInfo is updated even
                // when the rebuild returns false.
                this.GetOtherModuleResourceIDTbl(value);
                this.m_cpuInfo = value;
            }
        }

        /// <summary>
        /// ユーザーの処理系用のメッセージを取り出すためのデータを取得
        /// </summary>
        /// <param name="cpuInfo">CPUタイプ</param>
        /// <returns>リプレース結果 true/false</returns>
        public bool GetOtherModuleResourceIDTbl(ST_PARAM_CPU_INFO cpuInfo)
        {
            // 一度クリアする
            OtherModuleResourceIDTbl.Clear();

            // The hardware-info parameter service is obtained fresh on each call.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider sp = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.HardwareInfo.Managed.ParameterData.IParameterData hardwareInfoParam;

            sp.ProvideService(out hardwareInfoParam);

            if (hardwareInfoParam == null)
            {
                // Without the service the table stays empty after the clear, so GetString uses
                // every ID unchanged.
                return false;
            }

            // CPUの情報
            ST_PARAM_CPU_INFO cpuParamInfo = cpuInfo;

            // Initialize must run with the CPU info before GetOtherModuleResourceID. That call's
            // out argument replaces the whole dictionary with the one the service returns.
            hardwareInfoParam.Initialize(cpuParamInfo);
            // DLLからCPU情報を読み込んで使用するパラメータ
            return hardwareInfoParam.GetOtherModuleResourceID(
                "Mileria.GXW3.WorkWindow.Parameter.Common",
                out OtherModuleResourceIDTbl);
        }

        /// <summary>
        /// 文字列の取得
        /// </summary>
        /// <param name="StringID">文字列ID</param>
        /// <returns>取得文字列</returns>
        public string GetString(GXW3StringID StringID)
        {
            // A null table, which the out assignment can produce, falls through to a plain lookup
            // of the requested ID.
            if (OtherModuleResourceIDTbl != null)
            {
                GXW3StringID exchangeStringId;
                // For example, if the table maps A to B, GetString(A) fetches B's text, while an
                // unmapped C fetches C's own text.
                var existResult = OtherModuleResourceIDTbl.TryGetValue(StringID, out exchangeStringId);

                // 存在しないパラメータならそのまま使用する
                if (existResult == false)
                {
                    exchangeStringId = StringID;
                }

                return m_StringTable.GetString(exchangeStringId);
            }

            return m_StringTable.GetString(StringID);
        }

        /// <summary>
        /// コードページの取得
        /// </summary>
        /// <returns>コードページ</returns>
        public int GetCodePage()
        {
            // Builds a CultureInfo from the string table's culture name and returns that culture's
            // ANSI code page.
            return (new System.Globalization.CultureInfo(m_StringTable.GetCulture()).TextInfo.ANSICodePage);
        }

        /// <summary>
        /// MSFパラメータ格納用のコードページを取得
        /// </summary>
        /// <returns>コードページ</returns>
        public int GetCodePageForMSF()
        {
            // Passes the same culture's name to the CodePage helper, which chooses the code page
            // used to store MSF parameters.
            return Mileria.GXW3.Standard.Managed.CodePage.GetCodePageForMSF(new System.Globalization.CultureInfo(m_StringTable.GetCulture()).Name);
        }

        /// <summary>
        /// フォントサイズ、フォント名、DPIを考慮して親コントロールからそれ以下の階層にあるコントロールを再配置する
        /// </summary>
        /// <param name="topControl">親コントロール</param>
        public void ChangeFontInControl(System.Windows.Forms.Control topControl)
        {
            // Uses the string table's font name, so fonts follow the UI language.
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(topControl, this.m_StringTable.GetFontName());
        }

        /// <summary>
        /// フォントサイズ、フォント名、DPIを考慮して親コントロールからそれ以下の階層にあるコントロールを再配置する
        /// </summary>
        /// <param name="topControl">親コントロール</param>
        public void ChangeFontInDescendants(System.Windows.Forms.Control topControl)
        {
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInDescendants(topControl, this.m_StringTable.GetFontName());
        }

        /// <summary>
        /// 文字フォント名の取得
        /// </summary>
        /// <returns></returns>
        public string GetAppFontName()
        {
            // Returns an empty font name when no string table exists.
            if (this.m_StringTable == null)
            {
                return "";
            }

            return this.m_StringTable.GetFontName();
        }
    }
}
