/*
 * Wraps a TempManager so callers can allocate, lock, scope and release temporary variables by
 * domain TypeInfo and get them back as domain Variable objects. Types are converted through a
 * DataTypeManager, and the resulting temp labels become Variables through a MilOperandGenerator;
 * Free and LockTemp take the reverse path and recover the temp id from the Variable. The
 * constructor links the label database, struct manager and type manager to each other before any
 * of them is used. GetDefAnnotation and GetFreeAnnotation emit one define or free annotation per
 * temp that TempManager reports.
 */
using System;
using System.Collections.Generic;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Variable = Mileria.GXW3.Domain.Managed.Lang.Variable;
using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl
{
    /// <summary>
    /// [LANG.SetVariable]文字列生成時のテンポラリ管理クラス
    /// </summary>
    public class TemporaryManagerImpl
    {
        /// <summary>
        /// Labelからオペランド生成
        /// </summary>
        private MilOperandGenerator MilOperandGenerator;
        /// <summary>
        /// ストラクト登録ディレクトリ
        /// </summary>
        private StructManager StructManager;
        /// <summary>
        /// 型登録ディレクトリ
        /// </summary>
        private DataTypeManager DataTypeManager;
        /// <summary>
        /// テンポラリ
        /// </summary>
        private TempManager TempManager;
        /// <summary>
        /// ラベルデータベース
        /// </summary>
        private LabelDatabase LabelDatabase;

        public TemporaryManagerImpl(AbstractLabelDatabase db)
        {
            // One default option object is shared by the label database and the struct manager;
            // the constructor accepts no caller-supplied option.
            CompileOption option = new CompileOption();

            // ラベルデータベース生成
            this.LabelDatabase = new LabelDatabase(db, null, option);
            // オペランド生成
            this.MilOperandGenerator = new MilOperandGenerator();
            // ストラクト生成
            this.StructManager = new StructManager(option);
            // 型生成
            this.DataTypeManager = new DataTypeManager();
            // テンポラリ生成
            this.TempManager = new TempManager();
            // 参照をつなぐ
            StructManager.LabelDatabase = LabelDatabase;
            // The struct and type managers refer to each other, so both references must be set
            // here before ConvertType runs in any Create method.
            StructManager.DataTypeManager = DataTypeManager;
            DataTypeManager.StructManager = StructManager;
        }

        /// <summary>
        /// Variableへ変換する
        /// </summary>
        /// <param name="temp">テンポラリ管理に通過した一時ラベル</param>
        private Variable ToVariable(Label temp)
        {
            // The temp label is cast to the dictionary-model Variable to read its type; a label of
            // another kind would throw InvalidCastException here.
            return MilOperandGenerator.GenOperand(((Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Variable)temp).Type, temp).GenOperand();
        }

        /// <summary>
        /// テンポラリのIDを取る
        /// TempLabelでなければ-1を返却。
        /// </summary>
        /// <param name="temp">TempLabel</param>
        private int GetTempId(Variable temp)
        {
            // A Variable that is not a TempLabel yields -1 rather than an exception, and Free and
            // LockTemp pass that -1 on to TempManager.
            TempLabel templabel = temp as TempLabel;
            if (null == templabel)
            {
                return -1;
            }
            return templabel.GetIntId().Num;
        }

        /// <summary>
        /// 一時変数を作る
        /// </summary>
        public Variable CreateTemp(TypeInfo type)
        {
            // CreateTemp, CreatePermanentTemp and CreateCaseTemp share this convert, allocate,
            // wrap sequence and differ only in which TempManager allocator they call.
            DataType datatype = DataTypeManager.ConvertType(type);
            Label label = TempManager.CreateTemp(datatype);
            return ToVariable(label);
        }

        /// <summary>
        /// 強制的に一時変数を作る
        /// </summary>
        public Variable CreatePermanentTemp(TypeInfo type)
        {
            DataType datatype = DataTypeManager.ConvertType(type);
            Label label = TempManager.CreatePermanentTemp(datatype);
            return ToVariable(label);
        }

        /// <summary>
        /// 制御条件用一時変数を作る
        /// </summary>
        public Variable CreateCaseTemp(TypeInfo type)
        {
            DataType datatype = DataTypeManager.ConvertType(type);
            Label label = TempManager.CreateCaseTemp(datatype);
            return ToVariable(label);
        }

        /// <summary>
        /// 一時変数を開放する
        /// </summary>
        public bool Free(Variable temp)
        {
            // The id comes from GetTempId, so a Variable that is not a temp is passed as -1; the
            // bool is whatever TempManager.Free reports for that id.
            return TempManager.Free(GetTempId(temp));
        }

        /// <summary>
        /// スコープを開く
        /// </summary>
        public void OpenScoop()
        {
            TempManager.OpenScoop();
        }

        /// <summary>
        /// スコープを閉じる
        /// </summary>
        public void CloseScope()
        {
            TempManager.CloseScope();
        }

        /// <summary>
        /// 全一時変数を開放
        /// </summary>
        public void Free()
        {
            TempManager.Free();
        }


        /// <summary>
        /// 一時変数を予約
        /// </summary>
        /// <param name="temp">予約する一時変数</param>
        /// <returns>成功したらtrueのをかえす。引数の一時変数が存在しないなど開放していたらfalse</returns>
        /// <remarks>Program全体で使われるテンポラリの使用量を最適化できなくなるので特別な処理で必要なとき以外では使用しないこと</remarks>
        public bool LockTemp(Variable temp)
        {
            return TempManager.LockTemp(GetTempId(temp));
        }


        /// <summary>
        /// テンポラリ変数の定義の取得
        /// </summary>
        /// <returns>テンポラリ変数定義群</returns>
        public MilSequence GetDefinition()
        {
            // Gives the same result as GetDefAnnotation, and each call builds a new sequence.
            return GetDefAnnotation();
        }

        /// <summary>
        /// テンポラリ変数の定義の取得
        /// </summary>
        /// <returns>テンポラリ変数定義群</returns>
        public MilSequence GetDefAnnotation()
        {
            // Starts empty, so with no temps defined the result is an empty sequence rather than
            // null.
            MilSequence def = new MilSequence(new MilElement[0]);

            foreach (var temp in TempManager.GetDefinition())
            {
                def.Elements.Add(MilAnnotationGenerator.GenTempDefine(temp));
            }

            return def;

        }

        /// <summary>
        /// テンポラリ変数の開放の取得
        /// </summary>
        /// <returns>テンポラリ変数開放</returns>
        public MilSequence GetFreeAnnotation()
        {
            MilSequence def = new MilSequence(new MilElement[0]);

            // Walks the same definition list as GetDefAnnotation, so the free annotations match
            // the define annotations one for one and in the same order.
            foreach (var temp in TempManager.GetDefinition())
            {
                def.Elements.Add(MilAnnotationGenerator.GenTempFree(temp));
            }

            return def;
        }

        /// <summary>
        /// 状態の初期化
        /// </summary>
        public void Reset()
        {
            TempManager.Reset();
        }
    }
}
