/*
 * Carries one file-list entry: file type, name, attribute byte, timestamp time and day words, byte
 * size and title text. The copy constructor copies every field from another instance. The
 * parameterless constructor leaves strings null and numbers zero.
 */
using System;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    /// <summary>
    /// DZFileListDumクラス
    /// D重化ファイルリストマップ用入力クラス
    /// </summary>
    public class DZFileListDum
    {
        //ファイル種別
        public UInt16 wFileType;

        //ファイル名
        public String wcFileName;

        //属性情報
        public Byte cAttribute;

        //タイムスタンプ時間情報
        public UInt16 wLastTime;

        //タイムスタンプ日付情報
        public UInt16 wLastDay;

        //ファイルサイズ（バイト単位指定）
        public UInt32 lFileSize;

        //タイトル情報（32byte固定長）
        public String wcTitleData;

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="stDZFileListDum">コピー元オブジェクト</param>
        public DZFileListDum(DZFileListDum stDZFileListDum)
        {
            // A null argument throws NullReferenceException here, before any field is copied.
            wFileType = stDZFileListDum.wFileType;
            // The two strings are shared by reference, but .NET strings are immutable, so later
            // changes to either object do not affect the other.
            wcFileName = stDZFileListDum.wcFileName;
            cAttribute = stDZFileListDum.cAttribute;
            wLastTime = stDZFileListDum.wLastTime;
            wLastDay = stDZFileListDum.wLastDay;
            lFileSize = stDZFileListDum.lFileSize;
            wcTitleData = stDZFileListDum.wcTitleData;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DZFileListDum()
        {
        }
    }
}
