using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;

#pragma warning disable 1591
namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {


	[SerializableAttribute()]
	[GeneratedCode("xsd", "4.0.30319.1")]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201")]
	public class dataType {
	    private object itemField;

	    private ItemChoiceType1 itemElementNameField;


        public void ReadContent(XmlExportManager manager, Variable var)
        {
            ReadDataType(var.Type);
            ReadArrayInfo(manager, var);
        }


        public void ReadContent(XmlExportManager manager, Pou pou)
        {
            ReadDataType(pou.ReturnType);
        }


        private void ReadDataType(string type)
        {
            ulong typeId;
            using (IDataTypeConverter converter = new DataTypeConverter())
            {
                typeId = converter.ConvertNameToId(type);
            }
            switch ((DataType)typeId)
            {
                case DataType.VarType_Bool:
                    SetItem(new object(), ItemChoiceType1.BOOL);
                    break;
                case DataType.VarType_Word:
                    SetItem(new object(), ItemChoiceType1.WORD);
                    break;
                case DataType.VarType_Dword:
                    SetItem(new object(), ItemChoiceType1.DWORD);
                    break;
                case DataType.VarType_Int:
                    SetItem(new object(), ItemChoiceType1.INT);
                    break;
                case DataType.VarType_Dint:
                    SetItem(new object(), ItemChoiceType1.DINT);
                    break;
                case DataType.VarType_Real:
                    SetItem(new object(), ItemChoiceType1.REAL);
                    break;
                case DataType.VarType_Time:
                    SetItem(new object(), ItemChoiceType1.TIME);
                    break;
                case DataType.VarType_String:
                    SetItem
                        (
                            new dataTypeString()
                                {
                                    length = GetStringLength(type)
                                },
                            ItemChoiceType1.@string
                        );
                    break;
                default:
                    SetItem
                        (
                            new dataTypeDerived ()
                                {
                                    name = type
                                },
                            ItemChoiceType1.derived
                        );
                    break;
            }
        }


		private void ReadArrayInfo(XmlExportManager manager, Variable var)
		{
		    if ( var.IsArrayType )
			{
			    var dimensionList = var.ArrayDimensions.Select
			        (
			            dimension => new rangeSigned()
			                             {
			                                 lower = dimension.Lower,
			                                 upper = dimension.Upper
			                             }
			        );
                var arrayDataType = new dataTypeArray ()
				                        {
                                            dimension = dimensionList.ToArray(),
					                        baseType = new dataType()
							                               {
							                                   Item = Item,
							                                   ItemElementName = ItemElementName
							                               }
				                        };
			    SetItem(arrayDataType, ItemChoiceType1.array);
			}
		}


        private void SetItem(object item, ItemChoiceType1 itemElementName)
        {
            Item = item;
            ItemElementName = itemElementName;
        }


        private string GetStringLength(string length)
        {
            string ret = null;
            try
            {
                string extractLength = System.Text.RegularExpressions.Regex.Match(length, @"\(([^)]*)\)").Groups[1].Value;
                if (Convert.ToInt64(extractLength) > 0)
                {
                    ret = extractLength;
                }
            }
            catch (FormatException)
            {
                // do nothing
            }
            catch (OverflowException)
            {
                // do nothing
            }
            return ret;
        }


		[XmlElementAttribute("ANY", typeof(object))]
		[XmlElementAttribute("BOOL", typeof(object))]
		[XmlElementAttribute("BYTE", typeof(object))]
		[XmlElementAttribute("DATE", typeof(object))]
		[XmlElementAttribute("DINT", typeof(object))]
		[XmlElementAttribute("DT", typeof(object))]
		[XmlElementAttribute("DWORD", typeof(object))]
		[XmlElementAttribute("INT", typeof(object))]
		[XmlElementAttribute("LINT", typeof(object))]
		[XmlElementAttribute("LREAL", typeof(object))]
		[XmlElementAttribute("LWORD", typeof(object))]
		[XmlElementAttribute("REAL", typeof(object))]
		[XmlElementAttribute("SINT", typeof(object))]
		[XmlElementAttribute("TIME", typeof(object))]
		[XmlElementAttribute("TOD", typeof(object))]
		[XmlElementAttribute("UDINT", typeof(object))]
		[XmlElementAttribute("UINT", typeof(object))]
		[XmlElementAttribute("ULINT", typeof(object))]
		[XmlElementAttribute("USINT", typeof(object))]
		[XmlElementAttribute("WORD", typeof(object))]
		[XmlElementAttribute("ANY_BIT", typeof(object))]
		[XmlElementAttribute("ANY_DATE", typeof(object))]
		[XmlElementAttribute("ANY_DERIVED", typeof(object))]
		[XmlElementAttribute("ANY_ELEMENTARY", typeof(object))]
		[XmlElementAttribute("ANY_INT", typeof(object))]
		[XmlElementAttribute("ANY_MAGNITUDE", typeof(object))]
		[XmlElementAttribute("ANY_NUM", typeof(object))]
		[XmlElementAttribute("ANY_REAL", typeof(object))]
		[XmlElementAttribute("ANY_STRING", typeof(object))]
		[XmlElementAttribute("array", typeof(dataTypeArray))]
		[XmlElementAttribute("derived", typeof(dataTypeDerived))]
		[XmlElementAttribute("enum", typeof(dataTypeEnum))]
		[XmlElementAttribute("pointer", typeof(dataTypePointer))]
		[XmlElementAttribute("string", typeof(dataTypeString))]
		[XmlElementAttribute("struct", typeof(varListPlain))]
		[XmlElementAttribute("subrangeSigned", typeof(dataTypeSubrangeSigned))]
		[XmlElementAttribute("subrangeUnsigned", typeof(dataTypeSubrangeUnsigned))]
		[XmlElementAttribute("wstring", typeof(dataTypeWstring))]
		[XmlChoiceIdentifierAttribute("ItemElementName")]
		public object Item
		{
			get
			{
				return this.itemField;
			}
			set
			{
				this.itemField = value;
			}
		}

		[XmlIgnoreAttribute()]
		public ItemChoiceType1 ItemElementName
		{
			get
			{
				return this.itemElementNameField;
			}
			set
			{
				this.itemElementNameField = value;
			}
		}
	}
}
#pragma warning restore 1591
