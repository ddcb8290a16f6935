/*
 * Builds markup tooltip text for device names, labels and function calls in the ST editor. Each
 * public builder fills a map from option type to a getter and hands it to BuildTooltipHint. That
 * method calls a getter only when m_option reports its option as effective, drops null results,
 * and joins the rest with "<br/>" in multi-line display mode or ";" otherwise, returning null when
 * nothing is left. Values come from the analyzer (comments, data types, allocations, argument
 * lists, descriptions) and from the monitor controller (live values). Most pieces are escaped with
 * EscapeMarkupText, but the decision-function format is escaped piece by piece so its <b> tags
 * survive.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.ST.Model;
using Mileria.GXW3.WorkWindow.Program.ST.Monitor;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    /// <summary>
    /// ST エディタ支援の ToolTip Hint文字列構築用クラス
    /// </summary>
    public class TooltipHintBuilder
    {
        /// <summary>
        /// モニタコントローラ
        /// </summary>
        MonitorController m_monitorCtrl;

        /// <summary>
        /// アナライザ
        /// </summary>
        IntellisenseAnalyzer m_analyzer;

        /// <summary>
        /// オプション設定
        /// </summary>
        Option m_option;

        /// <summary>
        /// 単一行表示区切り文字
        /// </summary>
        string m_singleLineDelimiter = ";";

        /// <summary>
        /// 複数行表示区切り文字
        /// </summary>
        string m_multiLineDelimiter = @"<br/>";


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="analyzer"></param>
        /// <param name="option"></param>
        /// <param name="monitorCtrl"></param>
        public TooltipHintBuilder(IntellisenseAnalyzer analyzer, Option option, MonitorController monitorCtrl)
        {
            // References are stored without checks; a null analyzer, option or monitor controller
            // only fails when a builder or getter first uses it.
            this.m_analyzer = analyzer;
            this.m_option = option;
            this.m_monitorCtrl = monitorCtrl;
        }

        /// <summary>
        /// デバイスのToolTip Hint文字列を構築
        /// </summary>
        /// <param name="deviceName"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public string BuildDeviceTooltipHint(
            string deviceName,
            TextEditCtrl.Position position)
        {
            // Names the analyzer does not accept as device strings yield null before any option is
            // checked or any getter runs.
            if (!this.m_analyzer.IsDeveiceString(deviceName))
            {
                return null;
            }

            // ToolTip Hint 表示文字列を作成する
            Dictionary<Option.Type, Func<string>> buildFuncMap = new Dictionary<Option.Type, Func<string>>()
            {
                // モニタ値
                {
                    Option.Type.ToolHintMonitorValue, 
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(this.GetMonitorValue(deviceName, position))
                },
                // コメント
                {
                    Option.Type.ToolHintComment,
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(this.m_analyzer.GetDeviceComment(deviceName))
                },
            };

            return this.BuildTooltipHint(buildFuncMap);
        }

        /// <summary>
        /// ラベルのToolTip Hint文字列を構築
        /// </summary>
        /// <param name="labelName"></param>
        /// <param name="context"></param>
        /// <param name="position"></param>
        /// <param name="IsSelectedRange"></param>
        /// <returns></returns>
        public string BuildLabelTooltipHint(string labelName, string context, TextEditCtrl.Position position, 
            bool IsSelectedRange)
        {
            // コンテキスト情報付きの名前に設定する
            ulong ctxHeaderElemId = 0;
            string labelViewName = labelName;

            // With no context the label is looked up with element id 0 and shown under its bare
            // name.
            if (!string.IsNullOrEmpty(context))
            {
                // コンテキスト部分とラベル名で、ID情報を取得する
                uint ctxPouType = 0;
                bool isLox = false;
                ctxHeaderElemId = this.m_analyzer.GetFbFunElementId(
                    context, true, true, ref ctxPouType, ref isLox, true, true, true);

                // The element id is kept even for structures, so CreateLabelReference still scopes
                // the lookup to it; only the shown name changes. For context "c" and label "x": a
                // FunPou gives "c/x", any other non-structure type gives "c.x", and a structure or
                // an id of 0 keeps "x".
                if (0 != ctxHeaderElemId && Project.Types.StructureData != ctxPouType)
                {
                    // 構造体ではない場合は、コンテキスト情報付きの名前として表示する
                    labelViewName = string.Format(
                        (Project.Types.FunPou == ctxPouType) ? "{0}/{1}" : "{0}.{1}",
                        context, labelName);
                }
            };

            IntellisenseAnalyzer.LabelReference labelRef 
                = this.m_analyzer.CreateLabelReference(labelName, ctxHeaderElemId);

            // An unresolved label gives no tooltip at all, even if monitoring is on.
            if (labelRef != null)
            { //存在
                // 構築
                return BuildLabelTooltipHint(labelViewName, labelRef, position, IsSelectedRange);
            }

            return null;
        }

        /// <summary>
        /// ラベルのToolTip Hint文字列を構築
        /// </summary>
        /// <param name="labelName"></param>
        /// <param name="labelRef"></param>
        /// <returns></returns>
        string BuildLabelTooltipHint(string labelName, IntellisenseAnalyzer.LabelReference labelRef, TextEditCtrl.Position position, bool IsSelectedRange)
        {
            // Guard for direct callers of this overload; a null reference yields null.
            if (labelRef == null)
            {
                return null;
            }

            // ToolTip Hint 表示文字列を作成する
            Dictionary<Option.Type, Func<string>> buildFuncMap = new Dictionary<Option.Type, Func<string>>()
            {
                // モニタ値表示
                {
                    Option.Type.ToolHintMonitorValue, 
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(GetMonitorValue(labelName, position, IsSelectedRange))
                },      
                // データ種別
                {
                    Option.Type.ToolHintDataType, 
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(labelRef.DataType)
                },  
                // クラス表示
                {
                    Option.Type.ToolHintClass,
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(labelRef.Class)
                },      
                // 定数表示
                {
                    Option.Type.ToolHintConst,
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(labelRef.ConstantValue)
                },   
                // コメント表示
                {
                    Option.Type.ToolHintComment,
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(IsSelectedRange ? 
                        this.m_analyzer.GetAssignedComment(labelName) : labelRef.Comment)
                },  
                // 割り付け表示
                {
                    Option.Type.ToolHintAliasName, 
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(this.GetAllocationString(labelName, labelRef))
                }                  
            };

            // The monitor value and the allocation are looked up by labelName, which may carry the
            // context prefix. The comment comes from GetAssignedComment on that same name when a
            // range is selected, and from the reference otherwise.
            return this.BuildTooltipHint(buildFuncMap);
        }

        /// <summary>
        /// ファンクション選択コンテンツのToolTip Hint文字列を構築
        /// </summary>
        /// <param name="FunctionName"></param>
        /// <param name="isFBArrayAllowed"></param>
        /// <returns></returns>
        public string BuildSelectionFunctionTooltipHint(string FunctionName, 
            ulong headerId, bool isFBArrayAllowed)
        {
            // Both strings are filled inside the using block but read after it by the getters, so
            // they must not hold objects owned by the entity provider.
            string Format = "";
            string Description = "";

            // The provider is disposed when the block ends, so every entity lookup and analyzer
            // call that needs the elements happens inside it.
            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider
                = new Mileria.GXW3.Entity.Managed.EntityProvider())
            { 
                Project.ILocalLabel targetFunLabel
                    = entityProvider.FindElement(headerId) as Project.ILocalLabel;
                // If the header id does not resolve to a local label, the method returns null
                // before any option is checked.
                if (targetFunLabel == null)
                {
                    return null;
                }

                Project.IPou targetFunPou
                    = targetFunLabel.Parent as Project.IPou;

                // 引数情報
                string returnType;
                List<Tuple<string, string, string, string, int>> argList
                     = this.m_analyzer.GetArgumentList(targetFunPou, targetFunLabel, true, out returnType);

                // A return type becomes a prefix, e.g. "T := "; with none the format starts
                // directly with the function name.
                if (!string.IsNullOrEmpty(returnType))
                {
                    Format += returnType + " := ";
                }

                string FBArrayInfo = "";
                // Subscript text from GetLabelSubscriptList is appended after the name only when
                // FB arrays are allowed.
                if (isFBArrayAllowed)
                {
                    FBArrayInfo = this.m_analyzer.GetLabelSubscriptList(FunctionName, false);
                }

                Format += FunctionName + FBArrayInfo + "(";

                int pos = 0;

                // Each argument is written as Item2, followed by "_" + Item1 when Item1 is
                // non-empty. With return type "T", name "F" and tuples ("", "a") and ("b", "c"),
                // Format becomes "T := F(a, c_b)".
                foreach (Tuple<string, string, string, string, int> x in argList)
                {
                    // カンマ区切り制御
                    if (pos++ != 0)
                    {
                        Format += ", ";
                    }

                    Format += x.Item2;

                    if (!string.IsNullOrEmpty(x.Item1))
                    {
                        Format += "_" + x.Item1;
                    }
                }

                Format += ")";

                // description を入力候補から選択した関数から取得する。
                Description = this.m_analyzer.GetDescription(targetFunPou);
            }

            // ToolTip Hint 表示文字列を作成する
            Dictionary<Option.Type, Func<string>> buildFuncMap = new Dictionary<Option.Type, Func<string>>()
            {
                { 
                    Option.Type.ToolHintInstructionFormat, 
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(Format)
                },
                { 
                    Option.Type.ToolHintInstructionDescription, 
                    () =>  TextEditCtrl.TextEditCtrl.EscapeMarkupText(Description)
                },
            };

            // Here the whole Format is escaped once at output, unlike the decision builder, which
            // escapes its parts as it goes.
            return this.BuildTooltipHint(buildFuncMap);
        }

        /// <summary>
        /// デシジョンファンクションのToolTip Hint文字列を構築
        /// </summary>
        /// <param name="FunctionName"></param>
        /// <param name="ArgPos"></param>
        /// <param name="isFBArrayAllowed"></param>
        /// <returns></returns>
        public string BuildDecisionFunctionTooltipHint(string FunctionName, int ArgPos, bool isFBArrayAllowed)
        {
            uint pouType = 0;
            bool isLox = false;
            // The same lookup flags as the label builder's context lookup are used, so the same
            // set of FB, FUN and structure names resolves here.
            ulong headerId = this.m_analyzer.GetFbFunElementId(
                FunctionName, true, true, ref pouType, ref isLox, true, true, true);

            // Structures and unresolved names have no call signature, so they yield null.
            if ((Project.Types.StructureData == pouType) || (0 == headerId))
            {
                return null;
            }

            string Format = "";
            string Description = "";
            string Argument = "";

            using (Mileria.GXW3.Entity.Managed.EntityProvider entityProvider
                    = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Project.ILocalLabel targetFunLabel
                    = entityProvider.FindElement(headerId) as Project.ILocalLabel;
                Project.IPou targetFunPou
                    = targetFunLabel.Parent as Project.IPou;

                // 引数情報
                string returnType;
                List<Tuple<string, string, string, string, int>> argList
                     = this.m_analyzer.GetArgumentList(targetFunPou, targetFunLabel, true, out returnType);

                if (!string.IsNullOrEmpty(returnType))
                {
                    // Escaping each part now lets the raw <b> and </b> tags added below reach the
                    // tooltip as markup.
                    Format += TextEditCtrl.TextEditCtrl.EscapeMarkupText(returnType) + " := ";
                }

                string strFBArrayInfo = "";
                if (isFBArrayAllowed)
                {
                    strFBArrayInfo = this.m_analyzer.GetLabelSubscriptList(FunctionName, false);
                }

                Format += 
                    TextEditCtrl.TextEditCtrl.EscapeMarkupText(FunctionName) + 
                    TextEditCtrl.TextEditCtrl.EscapeMarkupText(strFBArrayInfo) + "(";

                int pos = 0;

                foreach (Tuple<string, string, string, string, int> x in argList)
                {
                    // カンマ区切り制御
                    if (0 < pos)
                    {
                        Format += ", ";
                    }

                    // ArgPos is zero-based against the argument order. With ArgPos 1 and arguments
                    // a and c, Format becomes "F(a, <b>c</b>)" and Argument takes that tuple's
                    // Item3. If ArgPos is outside the list, nothing is bolded and Argument stays
                    // "".
                    if (ArgPos == pos)
                    {
                        Format += @"<b>";
                        Argument = x.Item3;
                    }

                    Format += TextEditCtrl.TextEditCtrl.EscapeMarkupText(x.Item2);

                    if (!string.IsNullOrEmpty(x.Item1))
                    {
                        Format += "_" + TextEditCtrl.TextEditCtrl.EscapeMarkupText(x.Item1);
                    }

                    if (ArgPos == pos)
                    {
                        Format += @"</b>";
                    }

                    // pos is counted only after both highlight checks, so the comma test and the
                    // ArgPos match see the same index.
                    pos++;
                }

                Format += ")";

                // description を入力候補から選択した関数から取得する。
                Description = this.m_analyzer.GetDescription(targetFunPou);
            }

            // ToolTip Hint 表示文字列を作成する
            Dictionary<Option.Type, Func<string>> buildFuncMap = new Dictionary<Option.Type, Func<string>>()
            {
                { 
                    Option.Type.ToolHintInstructionFormat,
                    (Func<string>)(() => Format)
                 },
                { 
                    Option.Type.ToolHintInstructionDescription, 
                    () => TextEditCtrl.TextEditCtrl.EscapeMarkupText(Description)
                },
                {
                    Option.Type.ToolHintArgumentDescription,
                    (Func<string>)(() => TextEditCtrl.TextEditCtrl.EscapeMarkupText(Argument))
                },
            };

            // The format getter returns Format as it is, because it is already escaped; escaping
            // it again would turn the <b> tags into visible text.
            return this.BuildTooltipHint(buildFuncMap);
        }

        /// <summary>
        /// モニタ値情報を取得
        /// </summary>
        /// <param name="variableName"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        protected string GetMonitorValue(string variableName, TextEditCtrl.Position position, bool IsSelectedRange = false)
        {
            // The device builder relies on the default false for IsSelectedRange; the label
            // builder passes its own flag through.
            VariableMonitor variableMonitor
                = this.m_monitorCtrl.GetVariableMonitor(variableName, position, IsSelectedRange);
            // A missing monitor, or one that cannot monitor, yields null, so AddPieceOfHint leaves
            // the monitor piece out of the tooltip.
            if ((variableMonitor == null) || (false == variableMonitor.CanMonitor))
            {
                return null;
            }

            return variableMonitor.GetValueString();
        }

        /// <summary>
        /// 割り付け情報表示文字列を取得する
        /// </summary>
        /// <param name="labelName"></param>
        /// <returns></returns>
        protected string GetAllocationString(string labelName, IntellisenseAnalyzer.LabelReference labelRef)
        {
            // Local labels start as indirect. GetAllocation may change the flag through the ref,
            // and the result decides whether any allocation text is shown.
            bool isIndirect = (LabelType.Local == labelRef.LabelType);

            // 割付情報文字列を取得
            string no = labelRef.AliasName;
            string allocation = this.m_analyzer.GetAllocation(labelName, ref isIndirect);

            // An allocation still marked indirect after the lookup produces no piece.
            if (isIndirect)
            {
                return null;
            }

            // The analyzer's allocation wins only if it is non-null, has no ':', and the alias is
            // blank or is itself a device string. For example, allocation "A" with a blank alias
            // gives "A", while an allocation containing ':' falls back to the alias, which may be
            // null and then drops the piece.
            if (((allocation != null) && (false == allocation.Contains(':')))
                && ((string.IsNullOrWhiteSpace(no) == true) || (this.m_analyzer.IsDeveiceString(no) == true)))
            {
                return allocation;
            }

            return no;
        }

        /// <summary>
        /// ToolTip Hint 表示文字列を作成する
        /// </summary>
        /// <param name="buildFuncMap"></param>
        /// <returns></returns>
        protected string BuildTooltipHint(Dictionary<Option.Type, Func<string>> buildFuncMap)
        {
            // Pieces are added in the order the map enumerates them, and each getter runs at most
            // once.
            List<string> strings = new List<string>();

            foreach (var m in buildFuncMap)
            {
                this.AddPieceOfHint(m.Key, m.Value, ref strings);
            }

            return this.Join(strings);
        }

        /// <summary>
        /// 値の表示情報を文字列リストに追加する
        /// </summary>
        /// <param name="type"> オプション設定種類 </param>
        /// <param name="getFunc"> 対象文字列の取得関数 </param>
        /// <param name="strings"> 結果を格納する文字列リスト </param>
        protected void AddPieceOfHint(Option.Type type, Func<string> getFunc, ref List<string> strings)
        {
            // A disabled option skips the getter entirely, so monitor reads and analyzer lookups
            // for hidden pieces never run.
            if (false == this.m_option.IsOptionEffective(type))
            {
                return;
            }

            string s = getFunc.Invoke();
            // Only null is dropped; an empty string is kept as a piece and still adds a delimiter
            // when joined.
            if (s != null)
            {
                strings.Add(s);
            }
        }

        /// <summary>
        /// 文字列の結合
        /// </summary>
        /// <param name="strings"> 文字列リスト </param>
        /// <returns></returns>
        protected string Join(IEnumerable<string> strings)
        {
            // An empty list gives null. Pieces "a" and "b" give "a<br/>b" when ToolHintDisplayMode
            // is effective and "a;b" when it is not.
            if (0 < strings.Count())
            {
                var s = string.Join(this.m_option.IsOptionEffective(Option.Type.ToolHintDisplayMode) ?
                    this.m_multiLineDelimiter : this.m_singleLineDelimiter, strings);

                // A join that yields an empty string, such as a single empty piece, is also turned
                // into null, so callers only need to test for null.
                if (!string.IsNullOrEmpty(s))
                {
                    return s;
                }
            }

            return null;
        }
    }
}
