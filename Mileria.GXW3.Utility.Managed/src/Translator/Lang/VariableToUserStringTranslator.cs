/*
 * Turns Variable objects into the text users see, choosing a formatter by the variable's runtime
 * type and recursing into composite forms such as arrays, block variables, instance members and
 * modified variables. Device text comes from one shared DeviceToUserStringTranslator;
 * defined-label and domain names come from the label database given to the constructor. Translate
 * clears the stored results, runs VariableChecker when the option asks for it, and then formats.
 * Callers read the findings afterwards through GetResult, GetErrorCount and
 * CheckAndThrowException. TemporaryManager, also declared here, forwards each call to a
 * TemporaryManagerImpl built on a label database.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang.Checker;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang
{
  /// <summary>
  /// 变数转为文字列的转换器
  /// </summary>
  public class VariableToUserStringTranslator
  {
    /// <summary>
    /// 记录错误信息的数据
    /// </summary>
    private ResultSet _Error = new ResultSet();

    /// <summary>
    /// One device translator instance serves every call, including the nested calls made while
    /// formatting modified variables.
    /// </summary>
    private DeviceToUserStringTranslator d2us = new DeviceToUserStringTranslator();

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="db">标签数据库</param>
    public VariableToUserStringTranslator(AbstractLabelDatabase db)
    {
      LabelDatabase = db;
    }

    /// <summary>
    /// 将Label型数据转为文字列
    /// </summary>
    /// <param name="l">被转换的Label数据</param>
    /// <returns>转换出的文字列</returns>
    protected string TranslateDefinedLabelToString(DefinedLabel l)
    {
      // 取得文字列
      string s = LabelDatabase.GetLabelName(l);
      if (s == null)
      {
        return null;
      }
      return s;
    }

    /// <summary>
    /// 将TempLabel型数据转为文字列
    /// </summary>
    /// <param name="l">输入的TempLabel数据</param>
    /// <returns>转换出来的文字列</returns>
    protected string TranslateTempLabelToString(TempLabel l)
    {
      // Expects the label's Id to be an IntId; an Id of 3 gives "#TMP3".
      int n = (l.Id as IntId).Num;
      return "#TMP" + n.ToString();
    }

    /// <summary>
    /// Sets IgnoreDisplayString on the option object passed in, so a caller's option keeps that
    /// flag after the call; with no option, a fresh default is used. Unlike Translate, it neither
    /// clears the stored results nor runs the checker.
    /// </summary>
    public string TranslateIgnoreDisplayString(Variable v, VariableToUserStringTranslatorOption option = null)
    {
      option = (option == null) ? VariableToUserStringTranslatorOption.DefaultOption : option;
      option.IgnoreDisplayString = true;
      return TranslateImpl(v, option);
    }
    public string Translate(Variable v, VariableToUserStringTranslatorOption option = null)
    {
      option = (option == null) ? VariableToUserStringTranslatorOption.DefaultOption : option;
      // Results are cleared on every call, so GetResult, GetErrorCount and CheckAndThrowException
      // reflect only the latest Translate.
      _Error.Reset();
      // Checker findings are only recorded here and formatting continues either way; the caller
      // decides whether to call CheckAndThrowException.
      if (option.RunChecker)
      {
        Utility.Managed.Checker.Lang.VariableChecker checker = new Utility.Managed.Checker.Lang.VariableChecker(v, LabelDatabase);
        checker.CheckAndProcess(_Error);
      }
      return TranslateImpl(v, option);
    }
    public string TranslateImpl(Variable v, VariableToUserStringTranslatorOption option = null)
    {
      // A null option is replaced by a fresh default, so the branches below can read its flags
      // without a null check.
      option = (option == null)? VariableToUserStringTranslatorOption.DefaultOption : option;
      // The order of these tests decides which formatter runs when a variable matches more than
      // one type. Label and PseudoLabel both take the DefinedLabel path, and any type not matched
      // throws MiscSerializerUnsupportedItemException.
      if (v is AbstractDevice)
      {
        if (option.IgnoreDisplayString)
          return TranslateAbstractDeviceToIgnoreDisplayString(v as AbstractDevice, option);
        return TranslateAbstractDeviceToString(v as AbstractDevice, option);
      }
      else if (v is TempLabel)
      {
        return TranslateTempLabelToString(v as TempLabel);
      }
      else if (v is Label || v is PseudoLabel)
      {
        return TranslateDefinedLabelToString(v as DefinedLabel);
      }
      else if (v is UndefinedLabel)
      {
        return TranslateUndefinedLabelToString(v as UndefinedLabel);
      }
      else if (v is ModifiedVariable)
      {
        return TranslateModifiedVariableToString(v as ModifiedVariable);
      }
      else if (v is BlockVariable)
      {
        return TranslateBlockVariableToString(v as BlockVariable);
      }
      else if (v is ArrayMember)
      {
        return TranslateArrayMemberToString(v as ArrayMember);
      }
      else if (v is InstanceMember)
      {
        return TranslateInstanceMemberToString(v as InstanceMember, option);
      }
      else if (v is DefinedElementId)
      {
        return TranslateDefinedElementIdToString(v as DefinedElementId);
      }
      throw new MiscSerializerUnsupportedItemException();
    }

    private AbstractLabelDatabase LabelDatabase;

    /// <summary>
    /// 将AbstractDevice型数据转为文字列
    /// </summary>
    /// <param name="d">被切换的AbstractDevice数据</param>
    /// <returns>转换出的文字列</returns>
    private string TranslateAbstractDeviceToString(AbstractDevice d, VariableToUserStringTranslatorOption option = null)
    {
      return d2us.Translate(d, option);
    }
    private string TranslateAbstractDeviceToIgnoreDisplayString(AbstractDevice d, VariableToUserStringTranslatorOption option = null)
    {
      return d2us.TranslateIgnoreDisplayString(d, option);
    }

    /// <summary>
    /// 将UndefinedLabel型数据转为文字列
    /// </summary>
    /// <param name="undefinedLabel">被转换的UndefinedLabel型数据</param>
    /// <returns>转换后的文字列</returns>
    private string TranslateUndefinedLabelToString(UndefinedLabel undefinedLabel)
    {
      return undefinedLabel.Name;
    }

    /// <summary>
    /// 将ModifiedVariable型数据转为文字列
    /// </summary>
    /// <param name="mv">被转换的ModifiedVariable型数据</param>
    /// <returns>转换后的文字列</returns>
    private string TranslateModifiedVariableToString(ModifiedVariable mv)
    {
      // Only a device modifier whose symbol is listed in the switch below is handled; any other
      // modifier or symbol reaches the exception at the end.
      if (mv.Modifier is AbstractDevice)
      {
        // The whole modified variable is given to the device translator first, so it is already
        // set when the nested TranslateImpl calls below reach that translator.
        d2us.SetVariableInstance(mv);
        AbstractDevice device = mv.Modifier as AbstractDevice;

        // 求出mv.Baseとmv.Modifierの文字列，并将其连结
        string baseString = TranslateImpl(mv.Base, null);
        string modString = TranslateImpl(mv.Modifier, null);
        switch(device.Symbol)
        {
          case DeviceSymbol.CC:
          case DeviceSymbol.CS:
          case DeviceSymbol.CN:
          case DeviceSymbol.Z:
            {
              // Base text followed by modifier text, for example "B" and "M" giving "BM", is
              // passed through TranslateSafetyDevicePrefix.
              string t_string = baseString + modString;
              return d2us.TranslateSafetyDevicePrefix(t_string);
            }
          case DeviceSymbol.RFSS:
          case DeviceSymbol.RFSR:
            {
              StringBuilder sb = new StringBuilder();
              // For an instance-member base, the modifier goes between the dot and the member
              // name: block "F", modifier "M" and member "X" give "F.MX". Otherwise the text is
              // the prefix, then the modifier, then the base.
              if(mv.Base is InstanceMember)
              {
                InstanceMember im = mv.Base as InstanceMember;
                string inst = TranslateImpl(im.Block, null);
                string s = TranslateImpl(im.Member, null);
                sb.Append(inst);
                sb.Append(".");
                sb.Append(modString);
                sb.Append(s);
              }
              else
              {
                sb.Append(d2us.TranslateSafetyDevicePrefix());
                sb.Append(modString);
                sb.Append(baseString);
              }
              return sb.ToString();

            }
          default:
            break;
        }
      }
      throw new MiscSerializerUnsupportedItemException();
    }

    private string TranslateBlockVariableToString(BlockVariable bv)
    {
      // Block text and entry text are joined by a backslash; for example, "B" and "E" give "B\E".
      return TranslateImpl(bv.Block, null) + @"\" + TranslateImpl(bv.Entry, null);
    }

    /// <summary>
    /// 将ArrayMember型数据转为文字列
    /// </summary>
    /// <param name="am">被转换的ArrayMember型数据</param>
    /// <returns>转换出的文字列</returns>
    private string TranslateArrayMemberToString(ArrayMember am)
    {
      Variable va = am.Array;
      string vaString = TranslateImpl(va, null);
      Variable[] vis = am.Indices;
      List<string> viList = new List<string>();
      foreach (Variable vi in vis)
      {
        viList.Add(TranslateImpl(vi, null));
      }
      // Index texts are joined by commas inside brackets: array "A" with indices "1" and "I" gives
      // "A[1,I]", and no indices give "A[]".
      string indices = "[" + string.Join(",", viList) + "]";

      return vaString + indices;
    }

    /// <summary>
    /// 将InstanceMember型数据转为文字列
    /// </summary>
    /// <param name="im">被转换的InstanceMember型数据</param>
    /// <returns>转换出的文字列</returns>
    private string TranslateInstanceMemberToString(InstanceMember im, VariableToUserStringTranslatorOption option)
    {
      Variable b = im.Block;
      string s1 = TranslateImpl(b, null);
      // The block's type comes from the label database and decides whether the system-struct
      // shortcut below applies.
      TypeInfo typeInfo = new TypeInfoUtil().GetTypeInfo(b, LabelDatabase);
      Variable m = im.Member;
      string s2 = TranslateImpl(m, null);
      if(option.OmitMemberNameForSystemStruct && typeInfo is SystemStructTypeInfo)
      {
        // When the option is on and the block is a system struct, a member written exactly "S",
        // "C" or "N" is dropped, so "T1.S" becomes "T1"; any other member keeps the dotted form.
        if("S" == s2 || "C" == s2 || "N" == s2)
        {
          return s1;
        }
      }
      return s1 + "." + s2;
    }

    /// <summary>
    /// 将DefinedElementId型数据转为文字列
    /// </summary>
    /// <param name="definedElementId">被转换的DefinedElementId型数据</param>
    /// <returns>转换后的文字列</returns>
    private string TranslateDefinedElementIdToString(DefinedElementId definedElementId)
    {
      return LabelDatabase.LookupDomainById(definedElementId.ElementId).Name;
    }

    /// <summary>
    /// 取得指定序号的转换所产生的信息
    /// </summary>
    /// <param name="num">目标的序号</param>
    /// <returns>转换信息的数据（Result型）</returns>
    public Result GetResult(int num)
    {
      return _Error.GetResult(num);
    }

    /// <summary>
    /// エラーの総数取得
    /// </summary>
    /// <returns>エラーの総数</returns>
    public int GetErrorCount()
    {
      return _Error.ErrorCount;
    }

    /// <summary>
    /// 根据变换所产生的信息（ResultSet型数据）将程序异常抛出
    /// </summary>
    public void CheckAndThrowException()
    {
      // Warnings alone do not throw. On a fatal or error result, the exception carries the code of
      // the first stored result together with the full result set.
      if (_Error.HasFatal || _Error.HasError)
        throw new Utility.Managed.Checker.CheckerException(_Error.GetResult(0).ErrorCode.Encode(), _Error);
    }

  }

  /// <summary>
  /// Temporary allocation and free manager
  /// </summary>
  public class TemporaryManager
  {
    /// <summary>
    /// Every member below forwards to this instance, so the calls and any order they need are those
    /// of TemporaryManagerImpl.
    /// </summary>
    private Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.TemporaryManagerImpl TemporaryManagerImpl;
    public TemporaryManager(AbstractLabelDatabase LabelDatabase)
    {
      TemporaryManagerImpl = new Mileria.GXW3.Utility.Managed.Translator.Lang.UserStringToVariableTranslatorImpl.TemporaryManagerImpl(LabelDatabase);
    }

    public Variable CreateTemp(TypeInfo type)
    {
      return TemporaryManagerImpl.CreateTemp(type);
    }

    public Variable CreatePermanentTemp(TypeInfo type)
    {
      return TemporaryManagerImpl.CreatePermanentTemp(type);
    }

    public Variable CreateCaseTemp(TypeInfo type)
    {
      return TemporaryManagerImpl.CreateCaseTemp(type);
    }

    public bool Free(Variable temp)
    {
      return TemporaryManagerImpl.Free(temp);
    }

    public void OpenScoop()
    {
      TemporaryManagerImpl.OpenScoop();
    }

    public void CloseScope()
    {
      TemporaryManagerImpl.CloseScope();
    }

    public void Free()
    {
      TemporaryManagerImpl.Free();
    }

    public bool LockTemp(Variable temp)
    {
      return TemporaryManagerImpl.LockTemp(temp);  
    }

    public MilSequence GetDefinition()
    {
      return TemporaryManagerImpl.GetDefAnnotation();
    }

    public MilSequence GetDefAnnotation()
    {
      return TemporaryManagerImpl.GetDefAnnotation();
    }

    public MilSequence GetFreeAnnotation()
    {
      return TemporaryManagerImpl.GetFreeAnnotation();
    }

    public void Reset()
    {
      TemporaryManagerImpl.Reset();
    }
  }
}
