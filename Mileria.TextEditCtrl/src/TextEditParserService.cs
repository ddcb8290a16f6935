/*
 * Gives static access to the process-wide semantic parser, which is held as the ambient parse
 * request dispatcher cast to SemanticParserServiceEx. Start installs a new service only when none
 * is present. Every other member checks for the service first, so until Start runs, or while the
 * dispatcher is of another type, flags read false, setters and calls do nothing, and
 * IsSemanticParserSuspending reads true. Suspend and resume toggle the service's Enabled flag, and
 * SuspendSemanticParse also tells the service to suspend.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// TextEdit制御用パーササービス
    /// </summary>
    public class TextEditParserService
    {
        #region Properties
        /// <summary>
        /// パーササービス
        /// </summary>
        static SemanticParserServiceEx ServiceInstance
        {
            get
            {
                // The as cast yields null for any other dispatcher type, and every member treats
                // that as no service.
                return AmbientParseRequestDispatcherProvider.Dispatcher as SemanticParserServiceEx;
            }
            set
            {
                AmbientParseRequestDispatcherProvider.Dispatcher = value;
            }
        }

        /// <summary>
        /// FB配列有効フラグ
        /// </summary>
        public static bool IsFBArrayAllowed
        {
            get
            {
                return (ServiceInstance != null) && ServiceInstance.IsFBArrayAllowed;
            }
            set
            {
                if (null != ServiceInstance)
                {
                    ServiceInstance.IsFBArrayAllowed = value;
                }
            }
        }

        /// <summary>
        /// 意味解析有効フラグ
        /// </summary>
        public static bool SemanticParserEnabled
        {
            get
            {
                return (ServiceInstance != null) && ServiceInstance.Enabled;
            }
            set
            {
                if (null != ServiceInstance)
                {
                    ServiceInstance.Enabled = value;
                }
            }
        }

        /// <summary>
        /// 解析キャンセルフラグ
        /// </summary>
        public static bool SemanticParseCanceled
        {
            get
            {
                return (ServiceInstance != null) && ServiceInstance.SemanticParseCanceled;
            }
            set
            {
                if (null != ServiceInstance)
                {
                    ServiceInstance.SemanticParseCanceled = value;
                }
            }
        }

        /// <summary>
        /// 意味解析処理中フラグ
        /// </summary>
        public static bool IsSemanticParserBusy
        {
            get
            {
                // Busy also counts queued requests, so it stays true between a request being
                // queued and its parse starting.
                return (ServiceInstance != null) && (ServiceInstance.IsBusy || (0 < ServiceInstance.PendingRequestCount));
            }
        }

        /// <summary>
        /// 要求中フラグ
        /// </summary>
        public static bool HasSemanticParseRequest
        {
            get
            {
                return (ServiceInstance != null) && (0 < ServiceInstance.PendingRequestCount);
            }
        }

        /// <summary>
        /// 解析再開フラグ反転
        /// </summary>
        public static bool IsSemanticParserSuspending
        {
            get
            {
                // Plain negation of SemanticParserEnabled, so it is also true when no service
                // exists.
                return !SemanticParserEnabled;
            }
        }
        #endregion

        #region Static Function
        /// <summary>
        /// 解析終了取得
        /// </summary>
        public static void WaitForParse(string parseHashKey = null, int maximumWaitTime = -1)
        {
            if (null != ServiceInstance)
            {
                // Both defaults, a null key and -1, are forwarded unchanged to the service.
                ServiceInstance.WaitForParse(parseHashKey, maximumWaitTime);
            }
        }

        /// <summary>
        /// パーサキー解析中取得
        /// </summary>
        public static bool IsInParse(string parseHashKey)
        {
            return (ServiceInstance != null) && ServiceInstance.IsInParse(parseHashKey);
        }

        /// <summary>
        /// 解析再開
        /// </summary>
        public static void Start()
        {
            if (null == ServiceInstance)
            {
                // Installs the new service as the ambient dispatcher; a second call leaves the
                // existing one in place.
                ServiceInstance = new SemanticParserServiceEx();
            }
        }

        /// <summary>
        /// 未解析要求の破棄
        /// </summary>
        public static void Stop()
        {
            if (null != ServiceInstance)
            {
                ServiceInstance.Stop();
            }
        }

        /// <summary>
        /// 解析中断
        /// </summary>
        /// <param name="reenqueue">解析待ち行列に追加する選択</param>
        public static void SuspendSemanticParse(bool reenqueue = false)
        {
            if (null != ServiceInstance)
            {
                // Enabled is cleared before the service suspends, and reenqueue is passed through
                // unchanged.
                SemanticParserEnabled = false;
                ServiceInstance.SuspendSemanticParse(reenqueue);
            }
        }

        /// <summary>
        /// 解析再開
        /// </summary>
        public static void ResumeSemanticParse()
        {
            // Resumes only by setting Enabled back to true, with no call into the service; without
            // a service it has no effect.
            SemanticParserEnabled = true;
        }

        /// <summary>
        /// レフレッシュ
        /// </summary>
        public static void ReparseNow(DocumentHolder documentHolder)
        {
            // A null holder is ignored; otherwise its DocumentEx is handed to the service.
            if (null == documentHolder)
            { return; }

            if (null != ServiceInstance)
            {
                ServiceInstance.ReparseNow(documentHolder.DocumentEx);
            }
        }

        /// <summary>
        /// 指定ドキュメントの解析に関する操作の全てを停止する。
        /// </summary>
        /// <param name="documentEx">指定ドキュメント</param>
        public static void StopSemanticParse(DocumentEx documentEx)
        {
            if(null != ServiceInstance)
            {
                // Works on the DocumentEx itself, unlike ReparseNow, which takes a DocumentHolder.
                ServiceInstance.StopSemanticParse(documentEx);
            }
        }
        #endregion
    }
}
