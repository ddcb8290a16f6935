/*
 * Identifies one file by drive number, numeric kind code and file name.
 */
using System;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public class _FileTreeItems
    {
        // ドライブ
        public System.UInt32 DriveNo;
        // ファイルの種類 (1:ガイド文書、2:ユーザー文書、3:プログラムファイル、4:スクリプトファイル、5:２重化ユーザー文書、6:２重化プログラムファイル 、7:２重化スクリプトファイル)
        public System.UInt32 Kind;
        // ファイル名
        public string FileName;
    }
}
