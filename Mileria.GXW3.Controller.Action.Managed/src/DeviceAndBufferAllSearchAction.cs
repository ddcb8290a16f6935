/*
 * Integer constants for find and replace. PageType picks a page of the find/replace view, and
 * SymbolType picks the ladder symbol a search is limited to. Both are plain Int32 values that
 * match the Int32 pageType and symbolType parameters of IFindReplaceAction, so nothing here stops
 * an out-of-range value.
 */
using System;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Action.Managed
{
    /// <summary>
    /// PageTypeクラス
    /// FindReplaceで使用している定数定義
    /// </summary>
    public class PageType {
        /// <summary>
        /// Values run from 0 to 7: each find page is followed by its replace page, and the two
        /// replace-only pages come last at 6 and 7.
        /// </summary>
        public const Int32 DeviceFind = 0;  // デバイス検索
        public const Int32 DeviceReplace = 1; // デバイス置換
        public const Int32 InstFind = 2;    // 命令検索
        public const Int32 InstReplace = 3; // 命令置換
        public const Int32 CharaFind = 4;   // 文字列検索
        public const Int32 CharaReplace = 5;  // 文字列置換
        public const Int32 ABReplace = 6;  // AB置換
        public const Int32 AllDeviceReplace = 7;  // オールデバイス置換
    }
    /// <summary>
    /// SymbolTypeクラス
    /// FindReplaceで使用している定数定義
    /// </summary>
    public class SymbolType {
        /// <summary>
        /// Values run from 0 to 13, and 0 means no symbol restriction at all.
        /// </summary>
        public const Int32 SymbolBlank = 0; // シンボル無し
        public const Int32 SymbolLD = 1;  // LD
        public const Int32 SymbolLDI = 2; // LDI
        public const Int32 SymbolOUT = 3; // OUT
        public const Int32 SymbolCMD = 4; // 命令
        public const Int32 SymbolLDP = 5; // LDP
        public const Int32 SymbolLDPI = 6;  // LDPI
        public const Int32 SymbolLDF = 7; // LDF
        public const Int32 SymbolLDFI = 8;  // LDFI
        public const Int32 SymbolMEP = 9; // MEP
        public const Int32 SymbolMEF = 10;  // MEF
        public const Int32 SymbolINV = 11;  // INV
        public const Int32 SymbolContact = 12;  // 接点
        public const Int32 SymbolCoil = 13; // コイル
    }

    internal class DeviceAndBufferAllSerachAction
    {
        public DeviceAndBufferAllSerachAction()
        {
        }

    }
}
