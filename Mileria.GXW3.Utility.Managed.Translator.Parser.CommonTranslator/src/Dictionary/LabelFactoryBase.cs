/*
 * Builds labels of any Label-derived type from database LabelInfo records. CreateLabel copies the
 * Id and name, and takes the data type either ready-made or converted by DataTypeManager. It
 * derives the class and attribute through LabelManager's conversion methods.
 */
using System;
using System.Collections.Generic;
using DataType = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.DataType;
using Label = Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model.Label;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary
{
	/// <summary>
	/// 局所変数を生成するFactoryクラス
	/// </summary>
    public class LabelFactoryBase<T> where T : Label, new()
	{
        private static LabelClass ConvertClass(LabelInfo labelInfo)
        {
            // Member records are tested first; any record that is neither a member nor an argument
            // gets VAR_UNKNOWN.
            if (labelInfo is MemberLabelInfo)
            {
                return LabelManager.ConvertClass(labelInfo as MemberLabelInfo);
            }
            if (labelInfo is ArgLabelInfo)
            {
                return LabelManager.ConvertClass((labelInfo as ArgLabelInfo).IoMode);
            }
            return LabelClass.VAR_UNKNOWN;
        }

        public static T CreateLabel(DataTypeManager DataTypeManager, LabelInfo labelInfo)
        {
            return CreateLabel(DataTypeManager.ConvertType(labelInfo.LabelType), labelInfo);
        }

	    public static T CreateLabel(DataType labelType, LabelInfo labelInfo)
		{
		    // The new() constraint lets each derived factory, such as the one for Paramater,
		    // create its own type here.
		    T label = new T();

			label.Id = labelInfo.LabelId;
		    label.Name = labelInfo.Name;

			label.Type = labelType;
			label.Class = ConvertClass(labelInfo);
			label.Attribute = LabelManager.ConvertAttribute(labelInfo.Persistence);

			return label;
		}
	}
}
