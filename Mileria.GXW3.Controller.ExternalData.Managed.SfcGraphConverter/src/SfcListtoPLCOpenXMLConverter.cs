/*
 * Runs the conversion pipeline in a fixed order: parse the text, turn the parse tree into step
 * specs, and build the step list with the action and transition numbers. It then flags the list's
 * structure, assigns positions and generates PLCopen XML. Each stage is a private Translate
 * overload that returns an empty string when its input is null.
 */
using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.Utility.Managed.Parser.GoldParserLibrary.Parser;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Parser;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.ParseTreeTranslator;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Semantic;
using com.calitha.goldparser;

namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter
{
	public class SfcListToPLCOpenXMLConverter
	{
		GXW2SfcListParser parser;
		ParseTreeTranslator.ParseTreeTranslator translator;
		SemanticAnalyzer semanticAnalyzer;
		ConstructionAnalyzer constructionAnalyzer;
		LocationAnalyzer locationAnalyzer;
		CodeGeneration.PLCOpenTranslator codeTranslator;

		/// <summary>
		/// The stage objects are created once and reused by every Translate call on this instance.
		/// </summary>
		public SfcListToPLCOpenXMLConverter()
		{
		    parser = new GXW2SfcListParser();
		    translator = new ParseTreeTranslator.ParseTreeTranslator();
		    semanticAnalyzer = new SemanticAnalyzer();
		    constructionAnalyzer = new ConstructionAnalyzer();
		    locationAnalyzer = new LocationAnalyzer();
		    codeTranslator = new CodeGeneration.PLCOpenTranslator();
		}
		
		/// <summary>
		/// translate a Sfc list into PLCopen XML
		/// </summary>
		/// <param name="src">source code</param>
		/// <returns>target code generated</returns>
		public string Translate(string src, List<string> actionNoList, List<string> transitionNoList, ref uint code, bool parseOnly = false)
		{
			// code starts at zero and is replaced by ConstructionAnalyzer's flags only if the
			// pipeline reaches that stage.
			code = 0;
			((SimpleParser)parser).Parse(src);
			// With parseOnly set, only parsing runs and null is returned; ReductionTree delegates
			// to the parser, so it reflects the last Parse call.
			if (parseOnly)
				return null;
			return Translate(parser.Root, actionNoList, transitionNoList, ref code);
		}
		
		private string Translate(Token Root, List<string> actionNoList, List<string> transitionNoList, ref uint code)
		{
			if (Root == null)
				return "";
			StepSpecList syntax = translator.TranslateSfc(Root);
			return Translate(syntax, actionNoList, transitionNoList, ref code);
		}
		
		private string Translate(StepSpecList syntax, List<string> actionNoList, List<string> transitionNoList, ref uint code)
		{
			if (syntax == null)
				return "";
			StepList stepList = semanticAnalyzer.Analyze(syntax, actionNoList, transitionNoList);
			// Construction analysis must come before location analysis, because the latter reads
			// the graphId values the former writes onto the nodes.
			code = constructionAnalyzer.Analyze(stepList);
			locationAnalyzer.Analyze(stepList);
			return Translate(stepList);
		}
		
		private string Translate(StepList program)
		{
			if (program == null)
				return "";
			return codeTranslator.Generate(program);
		}
		
		public string ReductionTree()
		{
			return parser.ReductionTree();
		}
	}
}
