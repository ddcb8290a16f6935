namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    public class variableComments {
        
        private formattedTextMultiComment[] commentField;

        /// <remarks/>
        [XmlElementAttribute("comment")]
        public formattedTextMultiComment[] comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }

        /// <summary>
        /// コメントのチェック、出力を行う
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="var"></param>
        /// <returns></returns>
        public bool ReadContent(XmlExportManager manager, Variable var)
        {
            int visibleMultiComment = 0;
            IMultiCommentSetting multiComment = new EntityProvider().FindRoot("Project").FindFirstDescendant(Types.MultiCommentSetting) as IMultiCommentSetting;
            if (multiComment != null)
            {
                visibleMultiComment = multiComment.GetVisibleNo();
            }
            int no =1;

            bool isSetValue = false;
            if (0 < var.Comment.Count)
            {
                // comment 開始
                this.comment = new formattedTextMultiComment[]
                {
                    new formattedTextMultiComment()
                    {
                        number = visibleMultiComment + no,
                        Any = XmlExportUtility.CreateFormattedTextElement(manager, var.Comment)
                    }
                };
                // comment 終了
                isSetValue = true;
            }
            GlobalVariable g = var as GlobalVariable;
            if (g != null && 0 < g.Remark2.Count)
            {
                formattedTextMultiComment remark = new formattedTextMultiComment()
                {
                    number = 2,
                    Any = XmlExportUtility.CreateFormattedTextElement(manager, g.Remark2)
                };

                if (0 < var.Comment.Count)
                {
                    this.comment = new formattedTextMultiComment[]
                    {
                        this.comment[0], //注：上記ifで新規にcommentを作成している為、comment[0]にエラーなし
                        remark
                    };
                }
                else
                {
                    this.comment = new formattedTextMultiComment[]
                    {
                        remark
                    };
                }
                isSetValue = true;
            }
            return isSetValue;
        }
    }
}
