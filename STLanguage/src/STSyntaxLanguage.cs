#if !STRICT

#pragma warning disable 0108, 1591

using ActiproSoftware.Properties.Shared;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Analysis;
using ActiproSoftware.Text.Analysis.Implementation;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Utility;
using System.CodeDom.Compiler;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// Represents a syntax language.
    /// </summary>
    /// <version major="19" minor="1" revision="683" />
    [GeneratedCodeAttribute("LanguageDesigner", "19.1.683.0")]
    public class STSyntaxLanguage : SyntaxLanguage
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="STSyntaxLanguage"/> class.
        /// </summary>
        public STSyntaxLanguage() : base("ST")
        {

            var classificationTypeProvider = new STClassificationTypeProvider();
            classificationTypeProvider.RegisterAll();

            // Register language services
            this.RegisterService<ILexer>(new STLexer(classificationTypeProvider));
            this.RegisterService<IAutoCorrector>(new STAutoCaseCorrector());
            this.RegisterService<STTokenTaggerProvider>(new STTokenTaggerProvider(classificationTypeProvider));
            this.RegisterService<IExampleTextProvider>(new STExampleTextProvider());
        }
    }
}

#pragma warning restore 0108, 1591
#endif
