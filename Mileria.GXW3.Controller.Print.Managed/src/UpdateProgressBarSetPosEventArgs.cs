/*
 * Holds the current and maximum progress counts for handlers; both default to 1.
 */
using System;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// プログレスバー作成進捗状況通知イベント引数
    /// </summary>
    public class UpdateProgressBarSetPosEventArgs : EventArgs
    {
        public int lNowVolume = 1;
        public int lMaxVolume = 1;
    }
}
