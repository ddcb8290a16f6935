/*
 * Gives each ExtensionType value a PartsSelectionType name, so parts selection in the docking
 * window uses the same numbers as the extension types. Each field takes its value from the
 * matching ExtensionType member when this class's statics are initialized. The members are static
 * fields, not constants, so they are read at run time and cannot be used as switch case labels.
 * Device and Unit match the IO-prefixed PARTSINFO names, while their ExtensionType sources drop
 * that prefix.
 */
using System;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow
{
    /// <summary>
    /// Has no instance state, and every member is a static int equal to its ExtensionType
    /// counterpart. A value from either class can therefore be compared directly with the other. A
    /// new selection type needs its ExtensionType member added first and then mirrored here.
    /// </summary>
    public class PartsSelectionType
    {
        // PARTSINFO_TYPE_XXX

        #region device region

        // "指定無」のデバイス
        // PARTSINFO_TYPE_DONT_CARE
        public static int PartsSelectionType_DontCare = ExtensionType.EXTENSION_TYPE_DONT_CARE;

        // 装置 or オペレータ
        // PARTSINFO_TYPE_OPERATOR
        public static int PartsSelectionType_Operator = ExtensionType.EXTENSION_TYPE_OPERATOR;


        // 構成設定
        // PARTSINFO_TYPE_CONSTRUCTION
        public static int PartsSelectionType_Construction = ExtensionType.EXTENSION_TYPE_CONSTRUCTION;


        // 命令
        // PARTSINFO_TYPE_INSTRUCTION
        public static int PartsSelectionType_Instruction = ExtensionType.EXTENSION_TYPE_INSTRUCTION;


        // FB Mlibrary
        // PARTSINFO_TYPE_MLIB_FB
        public static int PartsSelectionType_MLib_Fb = ExtensionType.EXTENSION_TYPE_MLIB_FB;


        // Func Mlibrary
        // PARTSINFO_TYPE_MLIB_FUN
        public static int PartsSelectionType_MLib_Fun = ExtensionType.EXTENSION_TYPE_MLIB_FUN;


        // FB Slibrary
        // PARTSINFO_TYPE_SLIB_FB
        public static int PartsSelectionType_SLib_Fb = ExtensionType.EXTENSION_TYPE_SLIB_FB;


        // Func Slibrary
        // PARTSINFO_TYPE_SLIB_FUN
        public static int PartsSelectionType_SLib_Fun = ExtensionType.EXTENSION_TYPE_SLIB_FUN;


        // FB ユーザライブラリ
        // PARTSINFO_TYPE_FB
        public static int PartsSelectionType_Fb = ExtensionType.EXTENSION_TYPE_FB;


        // ファンクションユーザライブラリ
        // PARTSINFO_TYPE_FUN
        public static int PartsSelectionType_Fun = ExtensionType.EXTENSION_TYPE_FUN;


        // グローバルラベル関連
        // PARTSINFO_TYPE_LABEL
        public static int PartsSelectionType_Label = ExtensionType.EXTENSION_TYPE_LABEL;


        // 構造体定義プログラム
        // PARTSINFO_TYPE_STRUCTURE
        public static int PartsSelectionType_Structure = ExtensionType.EXTENSION_TYPE_STRUCTURE;


        //Io構成 デバイス
        //PARTSINFO_TYPE_IO_DEVICE
        public static int PartsSelectionType_Device = ExtensionType.EXTENSION_TYPE_DEVICE;

        //Io構成 UNIT
        //PARTSINFO_TYPE_IO_UNIT
        public static int PartsSelectionType_Unit = ExtensionType.EXTENSION_TYPE_UNIT;

        #endregion
    }
}
