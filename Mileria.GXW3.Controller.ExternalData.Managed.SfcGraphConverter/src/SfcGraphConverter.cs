/*
 * Service entry point that turns lines of SFC list code into PLCopen XML and reports structural
 * traits of the graph. It defines the bit flags that ConstructionAnalyzer sets, exposes fixed
 * version values, and hands each request to a new SfcListToPLCOpenXMLConverter.
 */
using System;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter;
using System.Collections.Generic;
namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter
{
	public class SfcGraphConverter :
		ISfcGraphConverter,
		IService,
		IVersionable
	{
		/// <summary>
		/// Each flag below is a separate bit, and they are ORed together in checkResults; zero
		/// means none of the traits was found.
		/// </summary>
		internal const uint SupportableSfcGraph = 0x0;

		internal const uint MultipleInitialSteps = 0x1;

		internal const uint SeparatedSfcGraph = 0x2;

		internal const uint ContainJump = 0x4;
		
		protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1,0,100,0);
		
		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion {
			
			get {
				return _instVersion;
			}
		}
		
		protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1,-1,-1,-1);
		
		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion {
			
			get {
				return _minAppVersion;
			}
		}
		
		protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1,-1,-1,-1);
		
		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion {
			
			get {
				return _maxAppVersion;
			}
		}
		
		public bool ConvertListToSfcGraphXml(List<string> listCode, List<string> listActionNo,
		                                     List<string> listTransitionNo, ref string xml, ref uint checkResults)
		{
			checkResults = (uint)SupportableSfcGraph;
			var convert = new SfcListToPLCOpenXMLConverter();
			// Lines are joined with the platform newline into one source text before parsing.
			string code = String.Join(Environment.NewLine, listCode);
			xml = convert.Translate(code, listActionNo, listTransitionNo, ref checkResults);
			// Returns true whenever no exception is thrown; the outcome travels in xml and
			// checkResults.
			return true;
		}
	}
}
