/*
 * A progress setting that records when it was created and estimates the remaining seconds from the
 * average speed since then.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms
{
    /// <summary>
    /// 残り時間付きのプログレスバーの設定値を管理するクラス
    /// </summary>
    internal class LeftTimeSetting : ProgressSetting
    {
        private readonly DateTime startTime;

        internal long LeftTime
        {
            get
            {
                // Example: Value 300 after 60 s gives a speed of 5 per second, and (1000 − 300) /
                // 5 = 140 s remaining. Convert.ToInt64 rounds the elapsed seconds to a whole
                // number.
                var progressTime = DateTime.Now - startTime;
                var speed = this.Value / Convert.ToInt64(progressTime.TotalSeconds);

                if (0 == speed)
                {
                    // A speed of zero, for example while Value is 0, is reported as 0 seconds
                    // left.
                    return 0;
                }

                return Convert.ToInt64((this.MaximumValue - this.Value) / speed);
            }
        }

        /// <summary>
        /// LeftTimeSettingのデフォルトコンストラクタ
        /// </summary>
        internal LeftTimeSetting()
        {
            // The estimate measures from creation, not from when the dialog is shown.
            startTime = DateTime.Now;
        }
    }
}
