/*
 * Part of the PlatformAdapter that connects the ladder editor to platform services. It validates
 * label and device text: name length, array index range, and whether an index register falls in
 * the CPU's local range. It converts between user strings, ID strings, Variables and circuit
 * elements through translator objects that are created lazily and then reused. Several methods
 * share those translators, and user-string translation also keeps a clone-based cache. It also
 * builds the editor's option objects on first use and keeps a local display scale in step with the
 * platform's zoom information. Help, find/replace, cross-reference, device-search and watch
 * requests are forwarded to services resolved through the service bus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// 基盤を呼び出すクラス
    /// 作成日：2009/02/16
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        #region Private Method

        /// <summary>
        /// ローカル変数かどうかをチェック
        /// </summary>
        /// <param name="variable">指定変数</param>
        /// <returns>ローカル変数：True ローカル変数ではない:false</returns>
        internal bool IsLocalIndexRegister(Variable variable)
        {
            // For a modified variable, only the modifier is checked, not the base. Device D0Z3 is
            // judged by Z3 alone, and the method recurses until it reaches a plain Device.
            if (variable is ModifiedVariable)
            {
                return IsLocalIndexRegister((variable as ModifiedVariable).Modifier);
            }

            // Z, ZZ, ZF and ZZF share one head/range pair from the Device Settings group. LZ and
            // LZF use their own pair below. Any other symbol or variable type falls through to
            // false.
            if (variable is Device)
            {
                if ((variable as Device).Symbol == DeviceSymbol.Z || (variable as Device).Symbol == DeviceSymbol.ZZ
                    || (variable as Device).Symbol == DeviceSymbol.ZF || (variable as Device).Symbol == DeviceSymbol.ZZF)
                {
                    // Each call reads both parameters fresh through GetCPUParameterUInteger, which
                    // opens a new EntityProvider every time. Nothing is cached, so repeated checks
                    // cost repeated lookups. Example: head 10 and range 5 make Z10 to Z14 local,
                    // while Z15 is not.
                    return isLocalregister((int)this.GetCPUParameterUInteger(ParameterInfo.CPUParameter.DeviceSettings.ToString(), NID.DevIndexReg_Z_LocalHeadNo),
                                           (int)this.GetCPUParameterUInteger(ParameterInfo.CPUParameter.DeviceSettings.ToString(), NID.DevIndexReg_Z_LocalRange),
                                           (variable as Device).Address);
                }
            }

            if (variable is Device)
            {
                // LZ-family devices are tested against the LZ head number and range in the same
                // way as the Z family above.
                if ((variable as Device).Symbol == DeviceSymbol.LZ || (variable as Device).Symbol == DeviceSymbol.LZF)
                {
                    //2015/3/17 パラメータの取得タイプをIDに変更
                    return isLocalregister((int)this.GetCPUParameterUInteger(ParameterInfo.CPUParameter.DeviceSettings.ToString(), NID.DevIndexReg_LZ_LocalHeadNo),
                                           (int)this.GetCPUParameterUInteger(ParameterInfo.CPUParameter.DeviceSettings.ToString(), NID.DevIndexReg_LZ_LocalRange),
                                           (variable as Device).Address);
                }
            }
            // Reached for non-devices, other device symbols, and modifiers whose innermost value
            // is not a Device.
            return false;
        }

        /// <summary>
        /// CPUパラメータの符号なし整数値を取得する
        /// </summary>
        /// <!--2015/3/17 parameterの取得タイプをIDに変更-->
        /// <param name="szElementName">グループIDを指定してください</param>
        /// <param name="uiNodeID">ノードIDを指定してください</param>
        /// <returns>指定グループの指定ノード値</returns>
        private uint GetCPUParameterUInteger(string szElementName, uint uiNodeID)
        {
            // The using block disposes the provider on every return path, including the early
            // return of 0.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Looks through every CPU parameter element under the current project root and
                // keeps the first whose Name equals the group name passed in.
                IElement[] elements = entityProvider.FindRoot(PlatformAdapter.Project).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuInfo);
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo parameterInfo = null;
                foreach (IElement element in elements)
                {
                    if (szElementName == element.Name)
                    {
                        parameterInfo = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;
                        break;
                    }
                }
                // A missing group gives 0. Because callers pass this as both head and range, a
                // range of 0 makes isLocalregister return false for every address.
                if (parameterInfo == null)
                {
                    return 0;
                }

                IGCParam_IntermediateParam param = null;
                IGCParam_IntermediateParam_UInteger param2 = null;
                uint uiGetValue = 0;
                // If the node is not an unsigned-integer parameter, the as-cast yields null and
                // the method returns the initial 0 instead of throwing.
                parameterInfo.GetParameterData(uiNodeID, out param);
                param2 = param as IGCParam_IntermediateParam_UInteger;
                if (param2 != null)
                {
                    param2.GetUInteger(ref uiGetValue);
                }

                return uiGetValue;
            }
        }

        /// <summary>
        ///  先頭のローカルレジスタ番号とレンジがわかっているのでレンジ内に値が入っているかを確認
        /// </summary>
        /// <param name="start">先頭のレジスタ番号</param>
        /// <param name="count">レンジ数</param>
        /// <param name="adress">比較する値</param>
        /// <returns></returns>
        private bool isLocalregister(int start, int count, long adress)
        {
            // The range is half-open: it runs from start through start + count - 1. With count 0
            // or less no address can match, so the result is false.
            if (start <= adress && start + count > adress)
            {
                return true;
            }

            return false;
        }
        #endregion


        #region Interface

        /// <summary>
        /// 入力ラベル/デバイス長チェックを行う。
        /// BasePlatformで長さチェックをすると「K1」付きの長さはNGになるため、前後に「'」と「"」がついているかを判定するようにしたもの
        /// </summary>
        /// <param name="target">検証文字列</param>
        /// <returns>ラベル長OK：True ラベル長NG：False</returns>
        public bool CheckInputLabelDeviceLength(string target)
        {
            // A lone quote character (length 1) is not treated as quoted and goes through the
            // normal length check.
            if (1 < target.Length)
            {
                // The text needs matching quotes at both ends, either 'x' or "x". Mixed pairs such
                // as 'x" still go through IsLabelNameLength. A null target throws here, before any
                // check.
                if ((target.StartsWith("\'") && target.EndsWith("\'")) ||
                    (target.StartsWith("\"") && target.EndsWith("\"")))
                {
                    return true; // 'ラベル名'、"ラベル名" の場合はチェックしない
                }
            }

            // Unquoted text is split and measured piece by piece. See IsLabelNameLength.
            return IsLabelNameLength(target);
        }

        /// <summary>
        /// ラベル桁数チェック
        /// 入力ラベル/デバイスの長さをチェック
        /// BasePlatformにAPIが無かったので、やむなく・・・
        /// </summary>
        /// <param name="target">検証文字列</param>
        /// <returns>ラベル長OK：True ラベル長NG：False</returns>
        public bool IsLabelNameLength(string target)
        {
            // The result starts as OK, so an input whose pieces are all within the limit,
            // including an empty string, returns true.
            bool returnValueIsOK = true;
            try
            {
                // Any exception in the try block returns false. That includes a failure to read
                // the limit from the platform and a null target.
                uint maxLength = this.GetLabelMaxLength(); // 基盤からラベル最大長を取る
                char[] delimiter = { '[', ']', '.' };  // 構造体・配列ラベルを判定するため"[,]"と"."のセパレータを指定
                // Split keeps empty pieces, so "A[1].B" yields "A", "1", "" and "B". Empty pieces
                // have length 0 and never fail the check.
                string[] subLabels = target.Split(delimiter); // 上記セパレータ区切りで分解
                
                foreach (string subLabel in subLabels)
                {
                    // Each piece loses a leading K1–K8 digit specifier before it is measured. With
                    // a limit of 3, "K4ABC" is measured as "ABC" (3) and passes.
                    string removedString = RemoveDigit(subLabel); // 2バイト目に数値がある場合を除外したものを求める
                    // A piece equal to the maximum passes. Only a longer piece fails, and the loop
                    // stops at the first one.
                    if (maxLength < (uint)removedString.Length)
                    {
                        returnValueIsOK = false;
                        break;
                    }
                }
            }
            catch
            {
                returnValueIsOK = false;
            }
            return returnValueIsOK;
        }

        /// <summary>
        /// 配列数チェック
        /// 入力ラベル/デバイスの配列数をチェック
        /// 数値・ラベルのみ対応
        /// </summary>
        /// <param name="target">検証文字列</param>
        /// <returns>配列制限数OK：True 配列制限数NG：False</returns>
        public bool CheckArrayNo(string target)
        {
            bool returnValueIsOK = true;
            // Each dot-separated segment is checked on its own, so in "A[1].B[2]" both index lists
            // are examined.
            string[] subLabels = target.Split(new char[] { '.' }); // 構造体・配列ラベルを判定するため"."のセパレータを指定
            for (int i = 0; i < subLabels.Length; ++i)
            {
                // The first '[' and the last ']' of the segment bound the text that is checked.
                // All brackets inside that span are removed before parsing.
                int iStart = subLabels[i].IndexOf("[");
                int iEnd = subLabels[i].LastIndexOf("]");
                // A segment without both brackets is skipped. A segment with no brackets at all
                // therefore passes.
                if (-1 != iStart && -1 != iEnd)
                {
                    //2018/09/28 メンバナンバー対応
                    string arrayString = subLabels[i].Substring(iStart, iEnd - iStart + 1).Replace("[", string.Empty).Replace("]", string.Empty);

                    int result;
                    // A single index is parsed directly. A comma-separated list is split and
                    // checked item by item in the loop below.
                    if (-1 == arrayString.IndexOf(','))  // 配列要素なし
                    {
                        //数値だけの場合
                        long num;
                        // long.TryParse serves as the test for a numeric index. Text that is not
                        // an integer counts as a label and is accepted here without translation.
                        if (long.TryParse(arrayString, out num))
                        {
                            // A numeric index must also fit in int. "A[3000000000]" parses as long
                            // but not as int, so it returns false immediately.
                            returnValueIsOK = int.TryParse(arrayString, out result);
                            if (!returnValueIsOK)
                            {
                                return returnValueIsOK;
                            }
                        }
                        else //ラベルの場合
                        {
                            // Label indexes are accepted without translation. FBCheckArrayNo is
                            // the variant that verifies them.
                            returnValueIsOK = true;                            
                        }
                    }
                    else
                    {
                        //数値だけの場合
                        string[] numbers = arrayString.Split(new char[] { ',' });
                        // The same int-range rule is applied to each comma-separated item.
                        // "A[1,2147483648]" is rejected by its second item.
                        for (int j = 0; j < numbers.Length; ++j)
                        {
                            long num;
                            // The default integer parse accepts surrounding whitespace and a sign,
                            // so " 2" and "-1" both count as numbers.
                            if (long.TryParse(numbers[j], out num))
                            {
                                returnValueIsOK = int.TryParse(numbers[j], out result);
                                if (!returnValueIsOK)
                                {
                                    return returnValueIsOK;
                                }
                            }
                            else //ラベルの場合
                            {
                                // Non-numeric items are accepted as labels. Only an out-of-range
                                // number can make this loop fail.
                                returnValueIsOK = true;
                            }
                        }
                    }

                    // Every failing path above already returns, so this check never finds false at
                    // this point.
                    if (!returnValueIsOK)
                    {
                        return false;
                    }
                }
            }

            // Reached only when every bracketed segment passed. The result is then true.
            return returnValueIsOK;
        }

        /// <summary>
        /// ファンクションブロック方式の配列数チェック
        /// 入力ラベル/デバイスの配列数をチェック
        /// 数値・ラベルまで対応
        /// </summary>
        /// <param name="target">検証文字列</param>        
        /// <returns>配列制限数OK：True 配列制限数NG：False</returns>
        public bool FBCheckArrayNo(string target)
        {
            bool returnValueIsOK = true;
            string[] subLabels = target.Split(new char[] { '.' }); // 構造体・配列ラベルを判定するため"."のセパレータを指定
            for (int i = 0; i < subLabels.Length; ++i)
            {
                int iStart = subLabels[i].IndexOf("[");
                int iEnd = subLabels[i].LastIndexOf("]");
                if (-1 != iStart && -1 != iEnd)
                {
                    // Rejects a segment whose last ']' does not come after its first '['. Without
                    // this, Substring would get a negative length.
                    if(0 >= (iEnd-iStart))
                    {
                        return false;
                    }
                    //2018/09/28 メンバナンバー対応
                    string arrayString = subLabels[i].Substring(iStart, iEnd - iStart + 1).Replace("[", string.Empty).Replace("]", string.Empty);

                    int result;                    
                    if (-1 == arrayString.IndexOf(','))  // 配列要素なし
                    {
                        //数値だけの場合
                        long num;
                        // Numeric indexes follow the same int-range rule as CheckArrayNo.
                        if (long.TryParse(arrayString, out num))
                        {
                            returnValueIsOK = int.TryParse(arrayString, out result);
                            if (!returnValueIsOK)
                            {
                                return returnValueIsOK;
                            }
                        }
                        else //ラベルの場合
                        {
                            // Unlike CheckArrayNo, a label index must translate into a Variable.
                            // The uncached translator is used, so the check does not add entries
                            // to the user-string cache.
                            Variable variable = UserStringToVariableNoCashe(arrayString, VariableType.NONE);
                            // A null result means the index text did not translate, and the
                            // segment fails.
                            if (variable == null)
                            {                             
                                returnValueIsOK = false;
                            }
                            else
                            {
                                returnValueIsOK = true;
                            }
                        }
                    }
                    else
                    {
                        //数値だけの場合
                        string[] numbers = arrayString.Split(new char[] { ',' });
                        // This loop stops at the first untranslatable label, so "A[X,1]" is
                        // rejected when X fails to translate.
                        for (int j = 0; j < numbers.Length; ++j)
                        {
                            // Each numeric item in the list must fit in int, as in the
                            // single-index case.
                            long num;
                            if (long.TryParse(numbers[j], out num))
                            {
                                returnValueIsOK = int.TryParse(numbers[j], out result);
                                if (!returnValueIsOK)
                                {
                                    return returnValueIsOK;
                                }
                            }
                            else //ラベルの場合
                            {
                                // The result of each label item in the list is translated
                                // separately through the uncached translator.
                                Variable variable = UserStringToVariableNoCashe(numbers[j], VariableType.NONE);
                                if (variable == null)
                                {
                                    return false;
                                }
                                else
                                {
                                    returnValueIsOK = true;
                                }
                            }
                        }
                    }

                    if (!returnValueIsOK)
                    {
                        return false;
                    }
                }
            }

            // True only if every bracketed segment passed both the numeric and the label checks.
            return returnValueIsOK;
        }



        /// <summary>
        /// 入力ラベルの2バイト目に数値があるかどうかのチェックを除外
        /// </summary>
        /// <param name="target">検証文字列</param>
        /// <returns>除外した文字列</returns>
        public string RemoveDigit(string target)
        {
            // Only the first two characters are tested. A 'K' or 'k' followed by a digit 1–8
            // counts as the prefix. K0 and K9 are left alone, and strings shorter than 2 come back
            // unchanged.
            if (2 <= target.Length
                && 0 <= target.Substring(0, 1).IndexOfAny(new char[] { 'K', 'k' })
                && 0 <= target.Substring(1, 1).IndexOfAny(new char[] { '1', '2', '3', '4', '5', '6', '7', '8' }))
            {
                // Only the two prefix characters are dropped. "k8Label" becomes "Label" and "K12"
                // becomes "2".
                target = target.Remove(0, 2); // K[1-8]で始まるものは、検証済みの「K[1-8]」をあらかじめ削除しておく
            }

            return target;
        }
        /// <summary>
        /// ユーザー文字列を変数に変換する
        /// キャッシュを使用しないため、明示的な翻訳の場合にのみ使用する
        /// </summary>
        /// <param name="target">入力文字列</param>
        /// <param name="type">テスト用のタイプ指定パラメータ</param>
        /// <returns>変数</returns>
        public Variable UserStringToVariableNoCashe(string target, VariableType type = VariableType.NONE)
        {
            // This method does not read or write the user-string cache, so each call runs a full
            // translation.
            Variable returnVariable = null;
            try
            {
                // 橋渡しクラスが存在しない場合に作る、初回作成が遅延執行になる
                if (null == m_us2v)
                {
                    // The translator is built once from LabelDatabase. UserStringToVariable reuses
                    // the same instance.
                    m_us2v = new UserStringToVariableTranslator(LabelDatabase);
                }
                // Translation failures arrive as exceptions and are turned into null below.
                // Callers such as FBCheckArrayNo treat null as "not a valid variable".
                returnVariable = m_us2v.Translate(target, type); // 正常なら変数が返る の割に例外使用だな・・・
            }
            catch
            {
                // Every exception is swallowed, so null is the only failure signal.
                returnVariable = null;
            }
            return returnVariable;
                 
        }
        /// <summary>
        /// ユーザー文字列を変数に変換する
        /// ユーザー文字列から変数への変換は、ラベル情報の構築と解析、定数値の算出などかなり重たい処理。
        /// パフォーマンスとメモリの両立が難しいため、ユーザー文字列をキーとしたキャッシュを用意し、キャッシュが
        /// 効かないか変換が失敗した場合のみ真面目に処理を行うことによって、「ユーザー文字列→変数」の変換の性能を確保する。
        /// </summary>
        /// <param name="target">入力文字列</param>
        /// <param name="type">テスト用のタイプ指定パラメータ</param>
        /// <returns>変数</returns>
        public Variable UserStringToVariable(string target, VariableType type = VariableType.NONE)
        {
            Variable returnVariable = null;
            try
            {
                // Tuple equality compares contents, so a new tuple built from the same string and
                // type finds the existing entry. The same text requested as different types is
                // cached separately.
                Tuple<string, VariableType> pairKey = Tuple.Create(target, type);

                // A hit returns a clone, so a caller that edits the result cannot change the
                // cached entry. A failure while cloning is caught and becomes null.
                if (this.m_UserStringToVariableCahse.ContainsKey(pairKey))
                {
                    // キャッシュにあったからそれ使えばいいじゃない
                    return this.m_UserStringToVariableCahse[pairKey].Clone() as Variable;
                }
                else
                {
                    // 橋渡しクラスが存在しない場合に作る、初回作成が遅延執行になる
                    if (null == this.m_us2v)
                    {
                        // The translator is shared with UserStringToVariableNoCashe. Whichever
                        // method runs first creates it.
                        this.m_us2v = new UserStringToVariableTranslator(this.LabelDatabase);
                    }
                    // Only a non-null result with no undefined variable, as judged by
                    // HasUndefinedVariable, is cached. The cache holds its own clone, separate
                    // from the returned instance. Failed translations and results with undefined
                    // labels are not cached and are translated again on every call.
                    returnVariable = m_us2v.Translate(target, type); // 正常なら変数が返る の割に例外使用だな・・・

                    // 変換に成功してかつキャッシュに使えるものならキャッシュに登録
                    // Clone()を付けてるのは、参照先をどっかいじっちゃっていると内容を壊しちゃう可能性があるため、
                    // 念のため中身のコピーを保存するようにしてます
                    if (returnVariable != null && !HasUndefinedVariable(returnVariable))
                    {
                        // こっちはAddじゃなくdictionaryなので重複したら怒られちゃうが、
                        // 一番最初にキャッシュに無いことを確認した上で来るので大丈夫、のはず
                        this.m_UserStringToVariableCahse.Add(pairKey, returnVariable.Clone() as Variable);
                    }                    
                }

            }
            catch
            {
                // Exceptions from the lookup, the translation or the cache insert all turn into
                // null.
                returnVariable = null;
            }
            return returnVariable;
        }

        /// <summary>
        /// ユーザー文字列を変数に変換する
        /// </summary>
        /// <param name="ces">文字列</param>
        /// <returns>回路素子</returns>
        internal CircuitElement UserStringToCircuitElement(string ces)
        {
            // Unlike the Variable translators, this method does not return null on failure. It
            // turns the translator's exceptions into editor exceptions that carry error codes.
            try
            {
                // 橋渡しクラスが存在しない場合に作る、初回作成が遅延執行になる
                if (null == this.m_us2ce)
                {
                    this.m_us2ce = new UserStringToCircuitElementTranslator(this.LabelDatabase);
                }

                // The circuit-element translator is created from LabelDatabase on first use and
                // shared with CheckIsUseSystemStructure.
                return this.m_us2ce.Translate(ces);

            }
            catch (LadderSerializerInvalidFormatException )
            {
                // Both limits are read from the platform only when an error occurs, so the error
                // message can state them.
                uint maxLength = this.GetLabelMaxLength(); // 基盤からラベル最大長を取る
                ulong arrayMaxLength = this.GetArrayLabelMaxLength(); // 基盤から配列ラベル最大長を取る

                LDApplicationException excep = new LDApplicationException(LDApplicationException.ErrorCode.CONVERT_LABEL_ERROR);
                // The two limits are stored under the key "System.String[]" as strings, label
                // limit first and array limit second. The catcher must read them in that order.
                excep.Data[typeof(string[]).ToString()] = new string[]{maxLength.ToString(), arrayMaxLength.ToString()};
                // If reading either limit throws first, that exception escapes instead of the
                // conversion error.
                throw excep;

            }
            catch (LadderSerializerGlobalLabelReferenceException)
            {
                // A global-label reference error and an unsupported-item error both map to the
                // same invalid-instruction-or-device code.
                throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }
            catch (LadderSerializerUnsupportedItemException)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
            }
            catch (System.Exception ex)
            {
                // Exceptions of any other type propagate to the caller.
                throw ex;
                
            }
        }

        /// <summary>
        /// システム構造体を使用してるかチェック
        /// </summary>
        /// <param name="szUserString"></param>
        /// <returns>ture成功</returns>
        public bool CheckIsUseSystemStructure(string szUserString,out bool bIsUseSystemStructure)
        {
            // The out flag is set before the try, so it is assigned on every path, including the
            // swallowed-exception path.
            bIsUseSystemStructure = false;
            try
            {
                // 橋渡しクラスが存在しない場合に作る、初回作成が遅延執行になる
                if (null == this.m_us2ce)
                {
                    this.m_us2ce = new UserStringToCircuitElementTranslator(this.LabelDatabase);
                }
                // Returns the translator's own success flag. Its out argument receives whether a
                // system structure is used.
                return m_us2ce.CheckIsUseSystemStructure(szUserString, out bIsUseSystemStructure);
            }
            catch (System.Exception)
            {

            }
            // Reached only after an exception. The caller gets false, and the out flag keeps
            // whatever value it holds at this point.
            return false;
        }


        /// <summary>
        /// へ変数。ユーザー文字列へ
        /// </summary>
        /// <param name="target">変数</param>
        /// <param name="option">変換オプション</param>
        /// <returns>ユーザー文字列</returns>
        public virtual string VariableToUserString(Variable target, Mileria.GXW3.Utility.Managed.Translator.Lang.VariableToUserStringTranslatorOption option)
        {
            // Callers get an empty string both for a null target and for any failure. The two
            // cases cannot be told apart.
            string returnString = string.Empty;
            try
            {
                if (target != null)
                {
                    // 橋渡しクラスが存在しない場合に作る、初回作成が遅延執行になる
                    if (null == this.m_v2us)
                    {
                        this.m_v2us = new VariableToUserStringTranslator(this.LabelDatabase);
                    }
                    // The translator is shared with VariableToIgnoreDisplayString and
                    // VariableToUserConstString.
                    returnString = m_v2us.Translate(target, option); // 問題がなければ文字列が返る

                    // エラーが無かった場合でも、もしかしてワーニング的な感じでの情報が返ってる可能性があるので、
                    // ターゲットが無かったときは呼んであげません
                    if (option.RunChecker)
                    {
                        // Runs only after a successful translation. If the checker throws, the
                        // catch below discards the translated text, and the caller receives an
                        // empty string.
                        this.m_v2us.CheckAndThrowException();
                    }
                }

            }
            catch
            {
                returnString = string.Empty;
            }
            return returnString;       
        }

         /// <summary>
        /// へ変数。ユーザー文字列へ
        /// </summary>
        /// <param name="target">変数</param>
        /// <param name="bRunChecker">チェッカーを実行するか</param>
        /// <returns>ユーザー文字列</returns>
        public virtual string VariableToUserString(Variable target, bool bRunChecker = false)
        {
            // System-structure member names are always omitted in this overload. Only the checker
            // flag is configurable.
            VariableToUserStringTranslatorOption option = new VariableToUserStringTranslatorOption() { OmitMemberNameForSystemStruct = true };
            option.RunChecker = bRunChecker;
            // Delegates to the option-based overload, so null targets and failures also return an
            // empty string here.
            return VariableToUserString(target, option);
        }

        /// <summary>
        /// へ変数。ユーザー文字列へ。
        /// ディスプレイ用にかけるだけ文字を落とす
        /// </summary>
        /// <param name="target">変数</param>
        /// <returns>ユーザー文字列</returns>
        public string VariableToIgnoreDisplayString(Variable target)
        {
            string returnString = string.Empty;
            try
            {
                // A null target short-circuits to an empty string, before the shared translator is
                // created.
                if (target != null)
                {                    
                    // 橋渡しクラスが存在しない場合に作る、初回作成が遅延執行になる
                    if (null == this.m_v2us)
                    {
                        this.m_v2us = new VariableToUserStringTranslator(this.LabelDatabase);
                    }
                    // Uses the translator's display-ignoring translation instead of the
                    // option-based Translate.
                    returnString = m_v2us.TranslateIgnoreDisplayString(target); // 問題がなければ文字列が返る
                }

            }
            catch
            {
                returnString = string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// パスには、クロスリファレンスを除く変数の文字列を渡してください
        /// </summary>
        /// <param name="target">パスには、クロスリファレンスを除く変数の文字列を渡してください</param>
        /// <returns></returns>
        internal string VariableToUserConstString(Variable target)
        {
            // This method has no null check of its own. Whatever the translator does with the
            // target, any exception becomes an empty string.
            string returnString = string.Empty;
            try
            {
                // 橋渡しクラスが存在しない場合に作る、初回作成が遅延執行になる
                if (null == m_v2us)
                {
                    m_v2us = new VariableToUserStringTranslator(LabelDatabase);
                }
                // Same translation call as VariableToIgnoreDisplayString, on the shared instance.
                returnString = m_v2us.TranslateIgnoreDisplayString(target); // 問題がなければ文字列が返る
            }
            catch
            {
                returnString = string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// 変数を文字列に変換する
        /// SFCでブレークの表示に使用する
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public string VariableToBackEndInputString(Variable target)
        {
            string returnString = string.Empty;
            try
            {
                // The option and the translator are created together. If either field is null,
                // both are rebuilt, so the option always has IgnoreBooleanString set.
                if (null == this.m_v2BEs || this.m_optionForUs2BE == null)
                {
                    this.m_optionForUs2BE = new DeviceToBackEndInputStringTranslatorOption();
                    this.m_optionForUs2BE.IgnoreBooleanString = true;
                    this.m_v2BEs = new VariableToBackEndInputStringTranslator(this.LabelDatabase);
                }
                // The same option object is reused on every call, so a change made to it persists
                // for later calls.
                returnString = m_v2BEs.Translate(target, this.m_optionForUs2BE); // 問題がなければ文字列が返る
            }
            catch
            {
                returnString = string.Empty;
            }
            return returnString;
        }

        /// <summary>
        /// IDを文字列から変数に変換する
        /// </summary>
        /// <param name="target">ID文字列</param>
        /// <returns>変数</returns>
        public Variable IdStringToVariable(string target)
        {
            Variable returnVariable = null;
            try
            {
                // ID translators are built from TranslatorContext, not from LabelDatabase like the
                // user-string translators.
                if (null == this.m_is2v)
                {
                    this.m_is2v = new IdStringToVariableTranslator(this.TranslatorContext);
                }
                // Failures surface as exceptions and are turned into null below.
                returnVariable = m_is2v.Translate(target); // 正常なら変数が返る の割に例外使用だな・・・
            }
            catch
            {
                returnVariable = null;
            }
            return returnVariable;
        }

        /// <summary>
        /// IDを文字列から変数に変換する
        /// モニタの場合は内部番号変換を行いませんん。
        /// </summary>
        /// <param name="target">ID文字列</param>
        /// <returns>変数</returns>
        public Variable TraceabilityIdStringToVariable(string target)
        {
            Variable returnVariable = null;
            try
            {
                // Shares the translator with IdStringToVariable but calls TraceabilityIdTranslate
                // instead of Translate.
                if (null == this.m_is2v)
                {
                    this.m_is2v = new IdStringToVariableTranslator(this.TranslatorContext);
                }
                //2014/01/28 変数Id型は内部番号のため、内部番号から表示番号へ変換は行わない。
                returnVariable = m_is2v.TraceabilityIdTranslate(target); // 正常なら変数が返る の割に例外使用だな・・・
            }
            catch
            {
                returnVariable = null;
            }
            return returnVariable;
        }

        /// <summary>
        /// 変数をIDへ変換
        /// </summary>
        /// <param name="target">変数</param>
        /// <returns>ID文字列</returns>
        public string VariableToIdString(Variable target)
        {
            string returnString = string.Empty;
            try
            {
                if (null == this.m_v2is)
                {
                    // Created once and reused for later conversions of a Variable to an ID string.
                    this.m_v2is = new VariableToIdStringTranslator(this.TranslatorContext);
                }

                // Any failure returns an empty string, the same value the method starts with.
                returnString = m_v2is.Translate(target); // 問題がなければ文字列が返る                
            }
            catch
            {
                returnString = string.Empty;
            }

            return returnString;
        }

        /// <summary>
        /// 回路オペレータをユーザー文字列へ
        /// </summary>
        /// <param name="op">回路素子</param>
        /// <returns>ユーザー文字列</returns>
        internal string OperatorToUserString(CircuitElementOperatorArg op)
        {
            string returnString = string.Empty;
            try
            {
                // 橋渡しクラスが存在しない場合に作る、初回作成が遅延執行になる
                if (null == this.m_op2us)
                {
                    // This translator needs no label database, unlike the others in this class.
                    this.m_op2us = new CircuitElementOperatorToUserStringTranslator();
                }

                // Any exception gives an empty string.
                returnString = m_op2us.Translate(op); // 正常なら文字列が返る

            }
            catch
            {
                returnString = string.Empty;
            }
            return returnString;

        }

        /// <summary>
        /// ラダー制御ライブラリから取得したシステムオプションクラスへのアクセサ
        /// </summary>
        internal PlatformAdapter.LadderOption LadderOptionAccessor
        {
            get
            {
                // The option object is built from RootName on first access, and the same instance
                // is returned afterwards. The other option accessors below follow the same
                // pattern.
                if (this.m_ladderOption == null)
                {
                    this.m_ladderOption = new PlatformAdapter.LadderOption(this.RootName);
                }

                return this.m_ladderOption;
            }
        }

        /// <summary>
        /// ラベル制御ライブラリから取得したシステムオプションクラスへのアクセサ
        /// </summary>
        internal PlatformAdapter.LabelOption LabelOptionAccessor
        {
            get
            {
                if (this.m_labelOption == null)
                {
                    this.m_labelOption = new PlatformAdapter.LabelOption(this.RootName);
                }

                return this.m_labelOption;
            }
        }

        /// <summary>
        /// ST制御ライブラリから取得したシステムオプションクラスへのアクセサ
        /// </summary>
        internal PlatformAdapter.StOption StOptionAccessor
        {
            get
            {
                if (this.m_stOption == null)
                {
                    this.m_stOption = new PlatformAdapter.StOption(this.RootName);
                }

                return this.m_stOption;
            }
        }

        /// <summary>
        /// LD制御ライブラリから取得したシステムオプションクラスへのアクセサ
        /// </summary>
        internal PlatformAdapter.CommonOption CommonOptionAccessor
        {
            get
            {
                if (this._mCommonOption == null)
                {
                    this._mCommonOption = new PlatformAdapter.CommonOption(this.RootName);
                }

                return this._mCommonOption;
            }
        }

        /// <summary>
        /// デバイスコメント制御ライブラリから取得したシステムオプションクラスへのアクセサ
        /// </summary>
        internal PlatformAdapter.DeviceCommentOption DeviceCommentOptionAccessor
        {
            get
            {
                if (this.m_deviceCommentOption == null)
                {
                    this.m_deviceCommentOption = new PlatformAdapter.DeviceCommentOption(this.RootName);
                }

                return this.m_deviceCommentOption;
            }
        }

        /// <summary>
        /// クロスリファレンスコメント制御ライブラリから取得したシステムオプションクラスへのアクセサ
        /// </summary>
        internal PlatformAdapter.CommentRefOption CommentRefOptionAccessor
        {
            get
            {
                if (this.m_commentRefOption == null)
                {
                    this.m_commentRefOption = new PlatformAdapter.CommentRefOption(this.RootName);
                }

                return this.m_commentRefOption;
            }
        }

        /// <summary>
        /// SFC制御ライブラリから取得したシステムオプションクラスへのアクセサ
        /// </summary>
        internal PlatformAdapter.SfcOption SfcOptionAccessor
        {
            get
            {
                if (this.m_sfcOption == null)
                {
                    this.m_sfcOption = new PlatformAdapter.SfcOption(this.RootName);
                }

                return this.m_sfcOption;
            }
        }

        /// <summary>
        /// 差分翻訳を実施する
        /// </summary>
        /// <param name="pouId">変換対象PouId</param>
        /// <param name="blocks">変更のあったBlockのリスト</param>
        /// <returns>差分翻訳成功：true、差分翻訳失敗：false</returns>
        public bool IncrementalTranslate(PouId pouId, List<Id> blocks)
        {
            return true;
        }


        /// <summary>
        /// ズーム情報をセットしてコネクトする
        /// </summary>
        /// <param name="callBack">ズーム時に呼ばれるコールバック関数</param>
        /// <param name="Scale">現在のスケール状態</param>
        /// <param name="bAutoScaling">自動スケール状態</param>
        /// <returns>コネクトしたスロットのID (通知用に必要)</returns>
        internal ulong SetZoomConnect(CallBack callBack, int Scale, bool bAutoScaling)
        {
            try
            {
                ISlot slot;
                IZoomInfo info = GetZoomInfo();

                // These stored values are what InitializeZoomInfo later writes to the platform, so
                // this call should come before it.
                _dispScale = Scale;
                AutoScaling = bAutoScaling;
                // The slot wraps the callback for Updated events without bubbling. Each call
                // creates and connects a new slot.
                slot = this.m_signalHandler.CreateSlot(callBack, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);

                // The returned ID must be kept and passed to DisconnectZoomInfo to remove this
                // connection.
                return info.Connect(slot);
            }
            catch (OutOfMemoryException)
            {
                // Only out-of-memory is converted. Every other exception propagates unchanged.
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }

        /// <summary>
        /// ズーム情報を初期化する
        /// </summary>
        internal void InitializeZoomInfo()
        {
            try
            {
                // Enables zoom and auto-zoom on the platform, then pushes the auto-scale flag and
                // scale stored locally.
                IZoomInfo info = GetZoomInfo();
                info.ZoomEnable = true;
                info.AutoZoomEnable = true;
                info.AutoZoom = AutoScaling;
                // The stored scale is narrowed to ushort to match the platform property.
                info.DispScale = (ushort)_dispScale;
            }
            catch (OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }

        /// <summary>
        /// 画面共通部スケールの値をセットする
        /// </summary>
        /// <param name="dispScale">スケール値</param>
        internal void SetDispScale(ushort dispScale)
        {
            // Only the local copy changes. The platform sees it on the next InitializeZoomInfo.
            _dispScale = dispScale;
        }

        /// <summary>
        /// ズーム情報を更新する
        /// </summary>
        /// <returns>前回のズーム値から変更されていた場合はtrue</returns>
        public bool UpdateZoomInfo()
        {
            // Without zoom information, the method reports no change.
            IZoomInfo info = GetZoomInfo();
            if (info == null) return false;

            // The platform value wins. With a cached 100 and a platform value of 150, the cache
            // becomes 150 and the method returns true. An immediate second call returns false.
            if (_dispScale != info.DispScale)
            {
                _dispScale = info.DispScale;
                return true;
            }
            return false;
        }

        /// <summary>
        /// ズーム情報をディスコネクトする
        /// </summary>
        /// <param name="SlotId">コネクト時に登録したスロットのID</param>
        public void DisconnectZoomInfo(ulong SlotId)
        {
            // Does nothing if zoom information cannot be found.
            IZoomInfo info = GetZoomInfo();
            if (info == null) return;

            // The slot ID must be the one returned by SetZoomConnect.
            info.Disconnect(SlotId);
        }

        /// <summary>
        /// ズームアウトする
        /// </summary>
        public void ZoomOut()
        {
            // The wait cursor is disposed when the block exits, including the early return.
            using (new WaitCursor())
            {
                IZoomInfo info = GetZoomInfo();
                if (info == null) return;

                // Auto-zoom is switched off before the manual step, leaving the platform in manual
                // zoom afterwards. ZoomIn does the same.
                info.AutoZoom = false;
                info.ZoomOut();
            }
        }

        /// <summary>
        /// ズームインする
        /// </summary>
        public void ZoomIn()
        {
            using (new WaitCursor())
            {
                IZoomInfo info = GetZoomInfo();
                if (info == null) return;

                info.AutoZoom = false;
                info.ZoomIn();
            }
        }

        /// <summary>
        /// 画面サイズに合わせてズームする
        /// </summary>
        /// <param name="rate">ズーム率</param>
        public void ZoomFit(decimal rate)
        {
            IZoomInfo info = GetZoomInfo();
            if (info != null)
            {
                // The new scale is the current scale times the rate, rounded down. A rate of 1.5
                // at scale 100 gives 150. A rate that yields a negative value or one above 65535
                // makes the decimal-to-ushort cast throw OverflowException.
                ushort dispScale = (ushort)Math.Floor(rate * info.DispScale);
                if (!this.AutoScaling)
                {
                    // The range check and clamp apply only when auto-scaling is off. With
                    // auto-scaling on, the computed value is written unchanged.
                    if (info.DispScaleMin > dispScale || info.DispScaleMax < dispScale)
                    {
                        // The warning is formatted with the minimum and maximum scale and is
                        // informational. The value is still applied, after clamping.
                        MessageBox.Show(string.Format(Singleton<ResourceControllerFactory>.Instance.Create().
                                                      GetString(GXW3StringID.STRID_DLGMSG_LD_39), 
                                                      info.DispScaleMin, 
                                                      info.DispScaleMax),
                                                      Singleton<ResourceControllerFactory>.Instance.Create().
                                                      GetString(GXW3StringID.STRID_MSG_TITLE_WARNING),
                                                      MessageBoxButtons.OK,
                                                      MessageBoxIcon.Information);
                    }

                    // Clamps into the allowed range. With min 50 and max 400, a computed 600
                    // becomes 400 and 20 becomes 50.
                    dispScale = Math.Min(info.DispScaleMax, Math.Max(info.DispScaleMin, dispScale));
                }
                // The scale is written to the platform only. The cached _dispScale is updated by
                // UpdateZoomInfo.
                info.DispScale = dispScale;
            }
        }

        /// <summary>
        /// ズームの Auto スケーリングを設定する
        /// </summary>
        /// <param name="bAutoScale">設定する状態</param>
        internal void SetZoomInfoAutoScale(bool bAutoScale)
        {
            IZoomInfo info = GetZoomInfo();

            if (info != null)
            {
                // Silently ignored when zoom information is unavailable, as in
                // SetZoomInfoDispScale.
                info.AutoZoom = bAutoScale;
            }
        }

        /// <summary>
        /// ズームのスケール値を設定する
        /// </summary>
        /// <param name="uDispScale">スケール値</param>
        internal void SetZoomInfoDispScale(ushort uDispScale)
        {
            IZoomInfo info = GetZoomInfo();

            if (info != null)
            {
                info.DispScale = uDispScale;
            }
        }


        /// <summary>
        /// ズーム情報をゲットする
        /// </summary>
        /// <returns>ズーム情報</returns>
        public IZoomInfo GetZoomInfo()
        {
            try
            {
                // Once found, the zoom element is cached for the life of this adapter and is not
                // looked up again.
                if (m_ZoomInfo != null)
                {
                    return m_ZoomInfo;
                }

                // If the system-info root or the ZoomInfo element is missing, null is returned and
                // not cached, so the next call searches again.
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = this.m_provider.FindRoot(SystemInfo);
                if (root != null)
                {
                    IElement[] elem = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.ZoomInfo);
                    // Only the first ZoomInfo descendant is used. If it is not an IZoomInfo, the
                    // cast gives null.
                    m_ZoomInfo = elem.Length != 0 ? elem[0] as IZoomInfo : null;
                }

                return m_ZoomInfo;
            }
            catch (OutOfMemoryException)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
            }
        }
        /// <summary>
        /// ヘルプファイルを開く
        /// </summary>
        /// <param name="command">boardLogicの命令語</param>
        /// <param name="device">カーソル上の文字</param>
        /// <param name="msg">表示できないときのエラー文</param>
        /// <param name="bFBVersion">FBバージョンならTrue</param>
        /// <returns>表示情報</returns>
        public bool OpenHelp(string command, string device, out string msg, bool bFBVersion = false)
        {
            // The help service is resolved outside the try, so an exception during resolution
            // reaches the caller.
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.Controller.Help.Managed.EManualController.IEManualController _serviceProvider = null;
            provider.ProvideService<Mileria.GXW3.Controller.Help.Managed.EManualController.IEManualController>(out _serviceProvider);
            // msg is set before any branch, so it stays empty on paths that never call the help
            // service.
            msg = string.Empty;
            try
            {
                // With both texts present, the command and the device are joined by a space for a
                // refinement search. A command alone opens command help, passing the FB-version
                // flag through.
                if (!string.IsNullOrEmpty(command) && !string.IsNullOrEmpty(device))
                {
                    //命令+SM(SD)
                    return _serviceProvider.DispHelpRefinement(command + " " + device, out msg);
                }
                else if (!string.IsNullOrEmpty(command))
                {
                    //命令
                    return _serviceProvider.DispHelpCMD(command, out msg, bFBVersion);
                }
                else if (!string.IsNullOrEmpty(device))
                {
                    //SM
                    if (device.ToUpper(GXW3CultureInfo.CurrentCulture).Contains("SM"))
                    {
                        // The match ignores case, but the original device text is passed. "sm400"
                        // opens SM help. SM is tested first, so text containing both SM and SD
                        // goes to SM help.
                        return _serviceProvider.DispHelpSM(device, out msg);
                    }
                    //SD
                    else if (device.ToUpper(GXW3CultureInfo.CurrentCulture).Contains("SD"))
                    {
                        return _serviceProvider.DispHelpSD(device, out msg);
                    }
                }

                // True is also returned when nothing matched, for example both texts empty or a
                // device with neither SM nor SD.
                return true;

            }
            catch (System.Exception)
            {
               // A failure in the help service also returns true, with msg holding whatever was
               // assigned before the failure.
               return true;
            }
        }

        /// <summary>
        /// ウォッチ監視を登録する
        /// </summary>
        public void RegistWatch(int registWindow, bool isAutoRegist, bool isBatchRegist, List<Mileria.GXW3.Controller.Action.Managed.ST_AUTO_REGIST_INFO> registInfo)
        {
            // All arguments are forwarded unchanged to the watch controller.
            m_watchController.Add(registWindow, isAutoRegist, isBatchRegist, registInfo);
        }

        /// <summary>
        /// ウォッチ監視中かどうかを取得する
        /// </summary>
        internal bool IsMonitoringOnWatch()
        {
            // Asks the monitor controller about the watch monitor type with index 0.
            return m_monitorController.IsMonitor(IMonitorStatusEventKeyValues.MONITOR_TYPE_WATCH, 0);
        }

        /// <summary>
        /// インスタンスメンバーのラベルを取得する
        /// </summary>
        /// <param name="variable">対象</param>
        /// <param name="isInstanceMember">インスタンスメンバーかのフラグ</param>
        /// <returns>インスタンスラベル</returns>
        internal DefinedLabel GetInstanceLabel(Variable variable, bool isInstanceMember = false)
        {
            // The walk moves outward: an instance member moves to its owning block and sets the
            // flag. Array members and modified variables move to their base and keep the flag
            // unchanged.
            if (variable is InstanceMember)
            {
                InstanceMember instance = variable as InstanceMember;
                // Example: an InstanceMember whose Block is a DefinedLabel returns that label. The
                // same member reached through an array element or a modifier also ends there.
                return GetInstanceLabel(instance.Block, true);
            }
            else if (variable is ArrayMember)
            {
                ArrayMember instance = variable as ArrayMember;
                return GetInstanceLabel(instance.Array, isInstanceMember);
            }
            else if (variable is ModifiedVariable)
            {
                ModifiedVariable instance = variable as ModifiedVariable;
                return GetInstanceLabel(instance.Base, isInstanceMember);
            }
            else if (variable is DefinedLabel)
            {
                // A DefinedLabel is returned only when an instance member was passed through on
                // the way. A plain label with the default flag yields null.
                if (isInstanceMember)
                {
                    return variable as DefinedLabel;
                }

            }

            // Any other variable type, or a label reached without an instance member, gives null.
            return null;
        }

        /// <summary>
        /// 検索ダイアログを開く
        /// </summary>
        /// <param name="pageType">ページタイプ</param>
        /// <param name="searchTextList">検索テキストリスト</param>
        internal void ShowFindReplace(int pageType, List<string> searchTextList)
        {
            // Uses the blank symbol type.
            this.ShowFindReplace(pageType, searchTextList, Mileria.GXW3.Controller.Action.Managed.SymbolType.SymbolBlank);
        }

        /// <summary>
        /// 検索ダイアログを開く
        /// </summary>
        /// <param name="pageType">ページタイプ</param>
        /// <param name="searchTextList">検索テキストリスト</param>
        internal void ShowFindReplace(int pageType, List<string> searchTextList, int symbolType)
        {
            // Every exception is swallowed, including a failure to resolve the service, so the
            // dialog may not open and the caller is not told.
            try
            {
                Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                Mileria.GXW3.Controller.Action.Managed.IFindReplaceAction _serviceProvider = null;
                provider.ProvideService<Mileria.GXW3.Controller.Action.Managed.IFindReplaceAction>(out _serviceProvider);
                _serviceProvider.ShowFindReplace(pageType, searchTextList, symbolType);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// 検索ダイアログを開く
        /// </summary>
        /// <param name="pageType">ページタイプ</param>
        /// <param name="searchTextList">検索テキストリスト</param>
        /// <param name="symbolType">Symbol種類</param>
        internal void ShowAndSearchFindReplace(int pageType, List<string> searchTextList, int symbolType)
        {
            try
            {
                Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                Mileria.GXW3.Controller.Action.Managed.IFindReplaceAction _serviceProvider = null;
                provider.ProvideService<Mileria.GXW3.Controller.Action.Managed.IFindReplaceAction>(out _serviceProvider);
                _serviceProvider.ShowAndSearchFindReplace(pageType, searchTextList, symbolType);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// クロスリファレンス表示を行う
        /// </summary>
        /// <param name="searchText">検索テキスト</param>
        internal void ShowCrossRef(string searchText)
        {
            // Builds a cross-reference search that also activates its window. Any failure is
            // swallowed.
            try
            {
                Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                Mileria.GXW3.Controller.Action.Managed.ICrossReferenceAction _serviceProvider = null;
                provider.ProvideService<Mileria.GXW3.Controller.Action.Managed.ICrossReferenceAction>(out _serviceProvider);
                Mileria.GXW3.Controller.Action.Managed.CrossRefOption crossRefOption = new Mileria.GXW3.Controller.Action.Managed.CrossRefOption();
                crossRefOption.Type = Mileria.GXW3.Controller.Action.Managed.SearchType.CrossReferenceSearch;
                crossRefOption.IsActivateWindow = true;
                // The search text is prefixed with the CROSS_REF_ADD_INFO_DEVICE_NAME constant
                // before it is passed to the service.
                _serviceProvider.Search(CROSS_REF_ADD_INFO_DEVICE_NAME + searchText, crossRefOption);
            }
            catch (System.Exception)
            {

            }
        }

        /// <summary>
        /// デバイス一括アクセス起動を行う
        /// </summary>
        /// <param name="searchText">検索テキスト</param>
        internal void ShowDeviceAllSearch(string searchText)
        {
            try
            {
                Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                Mileria.GXW3.Controller.Action.Managed.IDeviceAndBufferAllSerachAction _serviceProvider = null;
                provider.ProvideService<Mileria.GXW3.Controller.Action.Managed.IDeviceAndBufferAllSerachAction>(out _serviceProvider);
                // Text that IsDevice rejects is replaced by an empty string, so the monitor opens
                // without a device filled in.
                if (!IsDevice(searchText))
                {
                    searchText = string.Empty;
                }
                // Exceptions from here, or from resolving the service, are swallowed.
                _serviceProvider.ShowDeviceMonitor(searchText);
            }
            catch (System.Exception)
            {

            }
        }

        #endregion
    }
}
