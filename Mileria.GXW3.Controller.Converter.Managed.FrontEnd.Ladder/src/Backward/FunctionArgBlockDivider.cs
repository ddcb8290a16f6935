using System;

using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    /// <summary>@~english
    ///   <para>Divider class of argument block for function. </para>
    /// </summary>
    /// @~japanese
    /// <summary>
    ///   <para>ファンクション用の引数ブロックを分割するクラスです。 </para>
    /// </summary>
    public class FunctionArgBlockDivider : PouArgBlockDivider
    {
        /// @~english
        /// <summary>
        ///   <para>Checks whether the argument code is a start block code for function. </para>
        /// </summary>
        /// <param name="mil">MIL Annotation </param>
        /// <returns>true: A start of the argument block for function </returns>
        /// @~japanese
        /// <summary>
        ///   <para>指定の引数ブロックがファンクションの開始を示すブロックかどうかを判定します。 </para>
        /// </summary>
        /// <param name="mil">MILアノテーション</param>
        /// <returns>true：ファンクションの開始を示すコード</returns>
        protected override bool IsStartPouBlock(MilAnnotation mil)
        {
            return mil.Key.Equals(MilDef.FunctionStartTag);
        }

        /// @~english
        /// <summary>
        ///   <para>Checks whether the argument code is an end block code for function. </para>
        /// </summary>
        /// <param name="mil">MIL Annotation </param>
        /// <returns>true: An end of the argument block for function </returns>
        /// @~japanese
        /// <summary>
        ///   <para>指定の引数ブロックがファンクションの終了を示すブロックかどうかを判定します。 </para>
        /// </summary>
        /// <param name="mil">MILアノテーション</param>
        /// <returns>true：ファンクションの終了を示すコード</returns>
        protected override bool IsEndPouBlock(MilAnnotation mil)
        {
            return mil.Key.Equals(MilDef.FunctionEndTag);
        }

        /// @~english
        /// <summary>
        ///   <para>Checks whether the command is a function call command or not. </para>
        /// </summary>
        /// <param name="e">MIL Element(command) </param>
        /// <returns>true: The command is a function call command </returns>
        /// @~japanese
        /// <summary>
        ///   <para>funCall命令であると判定されるかどうかを調べて返します。 </para>
        /// </summary>
        /// @~english
        /// <param name="e">MIL命令 </param>
        /// @~japanese
        /// <param name="e">MIL命令</param>
        /// @~english
        /// <returns>true: funCall命令であると判定される</returns>
        /// @~japanese
        /// <returns>true：funCall命令であると判定される</returns>
        protected override bool IsCallCommand(MilElement e)
        {
            // This matches only funCall. An fbCall command gives false and is left to the function
            // block divider.
            return (e is MilCommand && ((MilCommand)e).Operator.Operator.Equals(MilOperator.FUNCALL));
        }

        /// @~english
        /// <summary>
        ///   <para>Sets a pou name in the output information. </para>
        ///   <para>Parameter e: MIL Element(command) </para>
        /// </summary>
        ///   <param name="e"> </param> 
        /// @~japanese
        /// <summary>
        ///   <para>出力情報内のPou名を設定します。 </para>
        ///   <para>パラメタ e: MIL命令 </para>
        /// </summary>
        /// <param name="e"> </param>
        protected override void SetPouName(MilElement e)
        {
            // The chained casts assume Args[0] is a MilVariableArg whose Variable is a
            // DefinedElementId. Otherwise a null is dereferenced and this throws. A resolved id
            // that is not a PouId gives null and is skipped below.
            PouId id = ((((MilCommand)e).Args[0] as MilVariableArg).Variable as DefinedElementId).ElementId as PouId;

            if(null != id)
            {
                // PouName is the text form of the inner ElementId, not a display name. When id is
                // null, the previous PouName is kept.
                PouName = id.ElementId.ToString();
            }
        }

        /// @~english
        /// <summary>
        ///   <para>Sets pou id in the output information. </para>
        ///   <para>Parameter e: MIL Element(command) </para>
        /// </summary>
        ///   <param name="e"> </param> 
        /// @~japanese
        /// <summary>
        ///   <para>出力情報内のPou IDを設定します。 </para>
        ///   <para>パラメタ e: MIL命令 </para>
        /// </summary>
        /// <param name="e"> </param>
        protected override void SetPouId(MilElement e)
        {
            MilVariableArg arg = ((MilCommand)e).Args[0] as MilVariableArg;
            PouId refPouId = null;

            // Only DefinedLabel variables are resolved. This method has no array-member branch,
            // unlike the function block divider. A null arg throws here.
            if(arg.Variable is DefinedLabel)
            {
                // This uses DefinedElementId's ElementId, which SetPouName also reads. Casting to
                // PouId yields null for other id kinds, and then PouId is left unchanged.
                refPouId = (arg.Variable as DefinedElementId).ElementId as PouId;
            }

            if(null != refPouId)
            {
                // The inner ElementId of the referenced PouId is stored, one level below the id
                // that was read.
                PouId = refPouId.ElementId;                
            }
        }
    }
}
