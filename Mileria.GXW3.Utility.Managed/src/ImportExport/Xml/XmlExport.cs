/*
 * Defines a subclass of ExportBase whose only member of its own is an empty public constructor, so
 * every other member it offers is inherited from ExportBase.
 */
namespace Mileria.GXW3.Utility.Managed.ImportExport.Xml
{
    using System.Xml;

    using Mileria.GXW3.Domain.Managed;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
    using Mileria.GXW3.Exception.Managed;
    using Mileria.GXW3.Controller.Checker.Managed;
    using Mileria.GXW3.Controller.Converter.Managed.FrontEnd;
    using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
    using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
    using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
    using Mileria.GXW3.Controller.Project.Managed;
    using Mileria.GXW3.Standard.Managed.Globalization;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
    using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;
    using Mileria.GXW3.Utility.Managed.Translator.Parser;
    using Mileria.GXW3.Utility.Managed.Translator.Mil;

    /// <summary>
    /// XMl export
    /// </summary>
    public class XmlExport : ExportBase
    {
        /// <summary>
        /// The body is empty, so construction does only what ExportBase's parameterless constructor
        /// does; C# calls that constructor implicitly before this one.
        /// </summary>
        public XmlExport() { }
    }
}
