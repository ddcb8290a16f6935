/*
 * Exposes culture values that are chosen once, when the class is initialized, from the flag in
 * CheckForceInvariantCulture. When the flag is on, all three fields are
 * CultureInfo.InvariantCulture. When it is off, they hold the thread's current UI culture, its
 * current culture, and null. Because they are static readonly fields, the culture objects captured
 * on first use stay fixed afterwards. Later changes to the thread's culture or to the registry do
 * not reach them.
 */
using System.Globalization;

namespace Mileria.GXW3.Standard.Managed.Globalization
{
    /// <summary>
    /// CultureInfosをInvariantMode用に差し替え可能にするクラス
    /// </summary>
    public class GXW3CultureInfo
    {
        /// <summary>
        /// GXW3用のCurrentUICultureを取得する
        /// </summary>
        /// <returns>CultureInfo設定</returns>
        private static CultureInfo GetCurrentUICulture()
        {
            if (CheckForceInvariantCulture.Value)
            {
                return CultureInfo.InvariantCulture;
            }
            else
            {
                return CultureInfo.CurrentUICulture;
            }
        }

        /// <summary>
        /// GXW3用のCurrentCultureを取得する
        /// </summary>
        /// <returns>CultureInfo設定</returns>
        private static CultureInfo GetCurrentCulture()
        {
            if (CheckForceInvariantCulture.Value)
            {
                return CultureInfo.InvariantCulture;
            }
            else
            {
                return CultureInfo.CurrentCulture;
            }
        }

        /// <summary>
        /// GXW3用のNullを取得する
        /// </summary>
        /// <returns>CultureInfo設定</returns>
        private static CultureInfo GetNull()
        {
            // With the flag on, Null is the invariant culture object rather than null, so callers
            // that pass it get invariant behavior.
            if (CheckForceInvariantCulture.Value)
            {
                return CultureInfo.InvariantCulture;
            }
            else
            {
                // With the flag off, Null is really null, so callers pass exactly what they would
                // have written without this class.
                return null;
            }
        }

        /// <summary>
        /// GXW3用のCurrentUICultureですので、差し替えてCultureInfo.CurrentUICultureで使用ください。
        /// </summary>
        public static readonly CultureInfo CurrentUICulture = GetCurrentUICulture();

        /// <summary>
        /// GXW3用のCurrentCultureですので、差し替えてCultureInfo.CurrentCultureで使用ください。
        /// </summary>
        public static readonly CultureInfo CurrentCulture = GetCurrentCulture();

        /// <summary>
        /// GXW3用のNullですので、差し替えてクラス指定なしでコンストラクターで使用ください。
        /// </summary>
        public static readonly CultureInfo Null = GetNull();
    }
}
