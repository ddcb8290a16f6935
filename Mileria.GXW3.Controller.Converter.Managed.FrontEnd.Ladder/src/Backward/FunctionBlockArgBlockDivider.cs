using System;

using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder.Backward
{
    /// <summary>@~english
    ///   <para>Divider class of argument block for function block. </para>
    /// </summary>
    /// @~japanese
    /// <summary>
    ///   <para>ファンクションブロック用の引数ブロックを分割するクラスです。 </para>
    /// </summary>
    public class FunctionBlockArgBlockDivider : PouArgBlockDivider
    {
        /// @~english
        /// <summary>
        ///   <para>Checks whether the argument code is a start block code for function block. </para>
        /// </summary>
        /// <param name="mil">MIL Annotation </param>
        /// <returns>true: A start of the argument block for function block </returns>
        /// @~japanese
        /// <summary>
        ///   <para>指定の引数ブロックがファンクションブロックの開始を示すブロックかどうかを判定します。 </para>
        /// </summary>
        /// <param name="mil">MILアノテーション</param>
        /// <returns>true：ファンクションブロックの開始を示すコード</returns>
        protected override bool IsStartPouBlock(MilAnnotation mil)
        {
            // Only the function block start tag counts here. Function start tags are handled by
            // FunctionArgBlockDivider, so each divider recognises only its own kind of block.
            return mil.Key.Equals(MilDef.FunctionBlockStartTag);
        }

        /// @~english
        /// <summary>
        ///   <para>Checks whether the argument code is an end block code for function block. </para>
        /// </summary>
        /// <param name="mil">MIL Annotation </param>
        /// <returns>true: An end of the argument block for function block </returns>
        /// @~japanese
        /// <summary>
        ///   <para>指定の引数ブロックがファンクションブロックの終了を示すブロックかどうかを判定します。 </para>
        /// </summary>
        /// <param name="mil">MILアノテーション</param>
        /// <returns>true：ファンクションブロックの終了を示すコード</returns>
        protected override bool IsEndPouBlock(MilAnnotation mil)
        {
            return mil.Key.Equals(MilDef.FunctionBlockEndTag);
        }

        /// @~english
        /// <summary>
        ///   <para>Checks whether the command is a function block call command or not. </para>
        /// </summary>
        /// <param name="e">MIL Element(command) </param>
        /// <returns>true: The command is a function block call command </returns>
        /// @~japanese
        /// <summary>
        ///   <para>fbCall命令であると判定されるかどうかを調べて返します。 </para>
        /// </summary>
        /// @~english
        /// <param name="e">MIL命令 </param>
        /// @~japanese
        /// <param name="e">MIL命令</param>
        /// @~english
        /// <returns>true: fbCall命令であると判定される</returns>
        /// @~japanese
        /// <returns>true：fbCall命令であると判定される</returns>
        protected override bool IsCallCommand(MilElement e)
        {
            // Non-command elements such as annotations give false. A funCall command also gives
            // false here.
            return (e is MilCommand && ((MilCommand)e).Operator.Operator.Equals(MilOperator.FBCALL));
        }

        /// @~english
        /// <summary>
        ///   <para>Sets a pou name in output information. </para>
        ///   <para>In function block, there is no input pin. Therefore, set  PouName is not a target. </para>
        ///   <para>Parameter e: MIL Element(command) </para>
        /// </summary>
        ///   <param name="e"> </param> 
        /// @~japanese
        /// <summary>
        ///   <para>出力情報内のPOU名設定メソッドです。 </para>
        ///   <para>FBの中にはそもそも入力ピン情報がないため、PouName設定は対象外。 </para>
        ///   <para>パラメタ e: MIL命令 </para>
        /// </summary>
        /// <param name="e"></param>
        protected override void SetPouName(MilElement e)
        {
            //何もしない
        }

        /// @~english
        /// <summary>
        ///   <para>Sets pou id in the output. </para>
        ///   <para>Parameter e: MIL Element(command) </para>
        /// </summary>
        ///   <param name="e"> </param> 
        /// @~japanese
        /// <summary>
        ///   <para>出力情報内のPou ID設定メソッドです。 </para>
        ///   <para>パラメタ e: MIL命令 </para>
        /// </summary>
        /// <param name="e"> </param>
        protected override void SetPouId(MilElement e)
        {
            // Args[0] holds the called instance. If it is not a MilVariableArg, arg is null and
            // reading arg.Variable throws.
            MilVariableArg arg = ((MilCommand)e).Args[0] as MilVariableArg;
            LabelId lblId = null;

            // A plain defined label carries its own identifier. Any other variable kind leaves
            // lblId null, and PouId is left unchanged.
            if(arg.Variable is DefinedLabel)
            {
                lblId = ((DefinedLabel)arg.Variable).Id as LabelId;
            }
            else if(PlatformAdapter.IsM2GProject()
                        && (arg.Variable is ArrayMember)
                        && ((ArrayMember)arg.Variable).Array is DefinedLabel)
            {
                // Only an M2G project takes the id from an array member's base label, so there
                // every element of an instance array resolves to the same label id.
                lblId = ((DefinedLabel)((ArrayMember)arg.Variable).Array).Id as LabelId;
            }

            // A null lblId comes from a failed cast or an unmatched variable kind. The call is
            // then skipped without error and PouId keeps its prior value.
            if(null != lblId)
            {
                // The provider is disposed at the end of the block, so element must not be kept
                // beyond it.
                using (Entity.Managed.EntityProvider ep = new Entity.Managed.EntityProvider())
                {
                    Entity.Managed.Framework.IElement element = ep.FindElement(lblId.ElementId);

                    // The label's element belongs to a parent, and that parent's id becomes PouId.
                    // The label id itself is not used. If FindElement returns null, or the element
                    // has no parent, this line throws.
                    PouId = element.Parent.Id;
                }
            }
        }
    }
}
