namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.plcopen.org/xml/tc6_0201")]
    [XmlRootAttribute(Namespace="http://www.plcopen.org/xml/tc6_0201", IsNullable=false)]
    public class projectFolders {
        
        private projectFoldersFolder[] folderField;

        /// <remarks/>
        [XmlElementAttribute("folder")]
        public projectFoldersFolder[] folder {
            get {
                return this.folderField;
            }
            set {
                this.folderField = value;
            }
        }

        /// <summary>
        /// フォルダの出力を行う
        /// </summary>
        /// <param name="manager"></param>
        /// <returns>出力を行った場合は true</returns>
        public bool ReadContent(XmlExportManager manager, Project projectData)
        {
            bool isSetValue = false;
            if (projectData.POUs.Any(pou => pou.PouType == PouType.FUN) || projectData.POUs.Any(pou => pou.PouType == PouType.FB))
            {
                List<projectFoldersFolder> outSideFolderName = new List<projectFoldersFolder>();
                if (projectData.POUs.Any(pou => pou.PouType == PouType.FUN))
                {
                    isSetValue = true;
                    int funcFolderCount = manager.ProjectData.POUs.Count(pou => pou.PouType == PouType.FUN) / 64 + 1;

                    for (int i = 0; i < funcFolderCount; i++)
                    {
                        //FUNFILE ノード
                        outSideFolderName.Add(new projectFoldersFolder()
                        {
                            functionBlockTypeSpecified = false,
                            typeSpecified = true,
                            type = folderType.function,
                            name = "FUNFILE" + (i > 0 ? i.ToString() : "") //同じ型が64を超える場合、FUNFILE1とする
                        });
                   }
               }
                if (projectData.POUs.Any(pou => pou.PouType == PouType.FB && pou.IsMacro))
                {
                    isSetValue = true;
                    int macroFolderCount = manager.ProjectData.POUs.Count(pou => pou.PouType == PouType.FB && pou.IsMacro) / 64 + 1;

                    for (int i = 0; i < macroFolderCount; i++)
                    {
                        // FBFILE_MACRO ノード
                        outSideFolderName.Add(new projectFoldersFolder()
                        {
                            functionBlockTypeSpecified = true,
                            functionBlockType = functionBlockType.macro,
                            typeSpecified = true,
                            type = folderType.functionBlock,
                            name = "FBFILE_MACRO" + (i > 0 ? i.ToString() : "") //同じ型が64を超える場合、FBFILE_MACRO1とする
                        });
                    }
                }
                if (projectData.POUs.Any(pou => pou.PouType == PouType.FB && !pou.IsMacro))
                {
                    isSetValue = true;
                    int subFolderCount = manager.ProjectData.POUs.Count(pou => pou.PouType == PouType.FB && !pou.IsMacro) / 64 + 1;

                    for (int i = 0; i < subFolderCount; i++)
                    {
                        // FBFILE_SUB ノード
                        outSideFolderName.Add(new projectFoldersFolder()
                        {
                            functionBlockTypeSpecified = true,
                            functionBlockType = functionBlockType.subroutine,
                            typeSpecified = true,
                            type = folderType.functionBlock,
                            name = "FBFILE_SUB" + (i > 0 ? i.ToString() : "") //同じ型が64を超える場合、FBFILE_SUB1とする
                        });
                    }
                }
                this.folder = outSideFolderName.ToArray();
            }
            return isSetValue;
        }
    }
}
