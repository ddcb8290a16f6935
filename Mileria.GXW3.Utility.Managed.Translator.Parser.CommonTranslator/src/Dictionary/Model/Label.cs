/*
 * Models labels, parameters, functions and structs in the translator dictionary. Variable is
 * extended by Label and Paramater, and Domain by Struct, Function and FunctionBlock. A Struct's
 * members and a Function's parameters are kept in LabelListBase lists, which keep insertion order
 * and index labels by name. Those name keys are upper-cased unless the compile option enables
 * case-sensitive names. ParamaterTypeTool and Paramater test ParamaterType flag bits, and
 * ParamaterList derives required-parameter counts from the Option flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;

using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model {
    public class Device {
        public string Name;
        public DeviceSymbol Symbol;
        public DataType Type;
        public bool Local;
        public bool Safety;
        public bool ReadOnly;
    }

    public class ModifierDevice : Device {
        public Device Modifier;
    }

    public class Domain {
        public Id Id;
        public string Name;
    }

    public static class ParamaterTypeTool {
        /// <summary>
        /// True only when every bit of flag is set in type, so a flag made of two bits needs both
        /// of them.
        /// </summary>
        public static bool isType(ParamaterType type, ParamaterType flag) {
            return (type & flag) == flag;
        }
        public static bool isOption(ParamaterType type) {
            return isType(type, ParamaterType.Option);
        }
        public static bool isFirst(ParamaterType type) {
            return isType(type, ParamaterType.First);
        }
        public static bool isBaseType(ParamaterType type) {
            return isType(type, ParamaterType.BaseType);
        }
        public static bool isInheritType(ParamaterType type) {
            return isType(type, ParamaterType.InheritType);
        }
        public static bool isDetermineType(ParamaterType type) {
            return isType(type, ParamaterType.DetermineType);
        }
    }

    public class Paramater : Label {
        public ParamaterType ParamaterType;
        private bool isType(ParamaterType type) {
            return ParamaterTypeTool.isType(this.ParamaterType, type);
        }
        public bool isOption { get { return isType(ParamaterType.Option); } }
        public bool isInheritType { get { return isType(ParamaterType.InheritType); } }
        public bool isDetermineType { get { return isType(ParamaterType.DetermineType); } }

        /// <summary>
        /// ParamaterのDataType比較をスキップします。
        /// </summary>
        public bool SkipDataTypeCheck { get; set; }

        /// <summary>
        /// Paramaterヘデータ型チェックスキップ旗を設定します。
        /// </summary>
        public bool IsDataTypeCheckOption { get; set; }
    }

    public class ParamaterList : LabelListBase<Paramater> {
        public ParamaterList(CompileOption Option) : base(Option) {
        }

        /// <summary>
        /// Counts the parameters that are not optional.
        /// </summary>
        public int RequiredCount { get { return this.Sum(p => p.isOption ? 0 : 1); } }
        public bool isOption { get { return this.Any(p => p.isOption); } }
        /// <summary>
        /// Counts the required parameters that come after the first optional one. For [A, B
        /// optional, C, D optional, E] it gives 2 (C and E).
        /// </summary>
        public int RequiredTailCount {
            get {
                int ret = 0;
                bool option = false;
                foreach (var p in this) {
                    if (option) {
                        if (!p.isOption) {
                            ret++;
                        }
                    } else if (p.isOption) {
                        option = true;
                    }
                }
                return ret;
            }
        }
    }

    /// <summary>
    /// A Struct whose Members hold its labels, extended with the callable's signature (return
    /// label, parameters) and its kind flags.
    /// </summary>
    public class Function : Struct {
        private bool isLoadMember;
        public Id PouId;

        public DataType Type;

        public Paramater returnLabel;
        public bool isEnEno;
        public bool UseTemporary = true;

        public ParamaterList paramater;

        public Paramater ReturnLabel { get { return returnLabel; } set { returnLabel = value; } }
        public bool IsEnEno { get { return isEnEno; } set { isEnEno = value; } }
        public ParamaterList Paramater { get { return paramater; } set { paramater = value; } }

        public OperatorType OperatorType;//ファンクションの属性

        public bool isEn;
        /// <summary>
        /// ファンクション呼出し時のENパラメータ使用を示すプロパティを取得または設定します。
        /// 
        /// 命令型ブロック、比較型ブロック
        ///　→　false
        /// 
        /// ファンクション、ファンクションブロック　→　true
        /// </summary>
        public bool IsEn {
            get { return isEn; }
            set { isEn = value; }
        }

        public bool isMakerFun;
        public bool IsMakerFun {
            get { return isMakerFun; }
            set { isMakerFun = value; }
        }

        public bool isSlibFun;
        /// <summary>
        /// 標準ライブラリ命令かどうかを示すプロパティを取得または設定します。
        /// </summary>
        public bool IsSlibFun {
            get { return isSlibFun; }
            set { isSlibFun = value; }
        }

        public bool isMlibFun;
        /// <summary>
        /// マルチライブラリ命令かどうかを示すプロパティを取得または設定します。
        /// </summary>
        public bool IsMlibFun {
            get { return isMlibFun; }
            set { isMlibFun = value; }
        }

        public bool IsInherited;

        /// <summary>
        /// パラメータのデータ型チェックスキップ旗を示すプロパティを取得または設定します。
        /// </summary>
        public bool SkipDataTypeCheck { get; set; }

        /// <summary>
        /// Paramaterヘデータ型チェックスキップ旗を設定します。
        /// </summary>
        public bool IsDataTypeCheckOption { get; set; }

        /// <summary>
        /// The parameter list shares the function's CompileOption, so its names follow the same
        /// case rule. isLoadMember is read from the option once, here.
        /// </summary>
        public Function(CompileOption Option)
            : base(Option) {
            this.Paramater = new ParamaterList(Option);
            this.isLoadMember = Option.EnableLoadMember;
        }

        /// <summary>
        /// ファンクションパラメータの型決定旗を判定する。
        /// </summary>
        public bool isDetermineType() {
            // True when any parameter has the DetermineType flag.
            return this.Paramater.Any(p => p.isDetermineType);
        }
        /// <summary>
        /// RST系ファンクションかどうかを判定します。
        /// </summary>
        public bool IsRstFunction(String funName) {
            // Depends only on funName. The name is upper-cased with the GXW3 current culture and
            // then compared with RST, BKRST and BKRSTP.
            string funNameUpper = funName.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
            if (funNameUpper == "RST" || funNameUpper == "BKRST" || funNameUpper == "BKRSTP") {
                return true;
            } else {
                return false;
            }
        }
    }

    public class FunctionBlock : Function {
        public FunctionBlock(CompileOption Option)
            : base(Option) {
        }
    }
    public class Label : Variable {
        public LabelClass Class;
        public LabelAttribute Attribute;
    }
    public class UndefinedLabel : Label {
    }

    /// <summary>
    /// The list keeps every label in insertion order, including duplicates. The dictionary maps a
    /// normalized name to the first label registered for it.
    /// </summary>
    public class LabelListBase<T> : List<T> where T : Label {
        CompileOption Option;
        Dictionary<string, T> LabelDic = new Dictionary<string, T>();
        public LabelListBase(CompileOption Option) {
            this.Option = Option;
        }

        /// <summary>
        /// Without case sensitivity, the name is upper-cased with the GXW3 current culture, so
        /// "count" and "Count" both become "COUNT".
        /// </summary>
        public String Key(String name) {
            if (!Option.EnableNameSensitiveCase) {
                return name.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
            }
            return name;
        }

        /// <summary>
        /// Expects a key that is already normalized, and gives null when it is missing.
        /// </summary>
        public T LookupDirect(String name) {
            T ret;
            if (!this.LabelDic.TryGetValue(name, out ret)) {
                return null;
            }
            return ret;
        }

        public T Lookup(String name) {
            return LookupDirect(Key(name));
        }

        /// <summary>
        /// Always appends the label, but registers it only when its key is new. A later label with
        /// the same name is in the list, yet Lookup still returns the first one.
        /// </summary>
        public void CreateLabel(T label) {
            var key = Key(label.Name);
            this.Add(label);
            if (!LabelDic.ContainsKey(key)) {
                RegistLabel(key, label);
            }
        }
        /// <summary>
        /// The key is used as given, without normalization. Dictionary.Add throws ArgumentException
        /// when the key already exists.
        /// </summary>
        public void CreateLabel(string key, T label) {
            this.Add(label);
            RegistLabel(key, label);
        }

        public void RegistLabel(string key, T label) {
            LabelDic.Add(key, label);
        }

        /// <summary>
        /// Clears the list and the index together so the two stay consistent.
        /// </summary>
        public void Reset() {
            this.Clear();
            this.LabelDic.Clear();
        }
    }
    public class LabelList : LabelListBase<Label> {
        public LabelList(CompileOption Option) : base(Option) {
        }
    }
    public class Struct : Domain {
        public LabelList Members;

        public Struct(CompileOption Option) {
            this.Members = new LabelList(Option);
        }
    }
    public class Variable {
        public Id Id;
        public String Name;
        public DataType Type;
    }
}
