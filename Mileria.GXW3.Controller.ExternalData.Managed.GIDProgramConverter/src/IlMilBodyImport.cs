/*
 * Reads an IL or MELSEC IL program body in a fixed order: BODY, a WORKSPACE block, one or more
 * NET_WORK blocks, then END_BODY. Each helper moves forward with GetNextLine and leaves the last
 * line read in the shared field `line`, which the next step then checks. Two flags govern the
 * flow. The local continueProcess is returned and says whether reading can go on. The field
 * continueImport drops to false on a structural error; later steps then stop collecting data,
 * while Import still skips ahead to END_BODY. Unexpected content inside a block logs a warning and
 * skips to that block's END marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Utility.Managed.IlConverter.GidMLibSlib;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
	public class IlMilBodyImport : TextBodyImport
	{
		/// <summary>
		/// This is the shared read cursor that every helper updates; a helper's caller inspects
		/// whatever line it left behind.
		/// </summary>
		protected string line;
		/// <summary>
		/// Set to false when BODY, WORKSPACE or NET_WORK is missing where expected. Every later
		/// step checks it before storing data.
		/// </summary>
		protected bool continueImport = true;
		/// <summary>
		/// IL/MIL専用の取り込み
		/// </summary>
		public bool Import(Body ilBody, out bool canImportBody)
		{
			canImportBody = true;
			bool continueProcess = GetNextLine(out line, true, false);
			if (continueProcess)
			{
				// 本体
				if (line == "BODY")
				{
					continueProcess = GetNextLine(out line, true, false);
				}
				else
				{
					SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_BODY_ERR));
					continueImport = false;
				}
			}
			if (continueProcess && continueImport)
			{
				// 仕事場
				if (line == "WORKSPACE")
				{
					continueProcess = ImportWorkspace((ilBody as IlMilBody).workspace);
				}
				else
				{
					SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_BODY_ERR));
					continueImport = false;
				}
			}
			if (continueProcess && continueImport)
			{
				continueProcess = GetNextLine(out line, true, false);
			}
			if (continueProcess && continueImport && line != "NET_WORK")
			{
				SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_BODY_ERR));
				continueImport = false;
			}
			if (continueProcess && continueImport)
			{
				// ネットワーク
				continueProcess = ImportNetworks((ilBody as IlMilBody).networkList);
			}
			if (continueProcess && continueImport)
			{
				continueProcess = GetNextLine(out line, true, false);
			}
			// This runs even after a structural error so the reader still ends on END_BODY. The
			// warning is skipped in that case because an error was already logged.
			if (continueProcess && line != "END_BODY")
			{
				if (continueImport)
				{
					SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_UNSUPPORTED_EXT_TOOL_SPEC));
				}
				continueProcess = SkipToLine("END_BODY", out line, false, false);
			}
			// Tells the caller whether the body content can be used, separately from whether
			// reading may continue.
			canImportBody = continueImport;	// body取り込みスキップ用
			return continueProcess;
		}
		/// <summary>
		/// Reads an optional NETWORK_LIST_TYPE line, then an optional ACTIVE_NETWORK line, and
		/// expects END_WORKSPACE after them.
		/// </summary>
		private bool ImportWorkspace(IlMilWorkspace workspace)
		{
			string[] netProperyValues;

			bool continueProcess = GetNextLine(out line, true, false);
			if (continueProcess)
			{
				netProperyValues = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
				if ((netProperyValues.Count() > 0) && (netProperyValues[0] == "NETWORK_LIST_TYPE"))
				{
					if (netProperyValues.Count() > 1)
					{
						// The value is trimmed, its first six characters are dropped, and the rest
						// is trimmed again before matching.
						string propertyValue = netProperyValues[1].Trim(ImportCommon.NetworkPropertyValueTrim).Substring(6).Trim();
						switch (propertyValue)
						{
							case "IL":
								{
									workspace.NetListType = NetworkType.IL;
									break;
								}
							case "MELSEC_IL":
								{
									workspace.NetListType = NetworkType.MIL;
									break;
								}
							default:
								{
									workspace.NetListType = NetworkType.Unknown;
									break;
								}
						}
					}

					continueProcess = GetNextLine(out line, true, false);
					if (continueProcess && continueImport)
					{
						netProperyValues = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
					}
				}
				// When the list type line was present, the parts were re-split from the following
				// line; otherwise the first line's parts are checked again here.
				if (continueProcess && continueImport && (netProperyValues.Count() > 0) && (netProperyValues[0] == "ACTIVE_NETWORK"))
				{
					if (netProperyValues.Count() > 1)
					{
						// On a parse failure int.TryParse stores 0 into ActiveNetwork.
						int.TryParse(netProperyValues[1], out workspace.ActiveNetwork);
					}
					continueProcess = GetNextLine(out line, true, false);
				}
			}
			if (continueProcess && line != "END_WORKSPACE")
			{
				SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_UNSUPPORTED_EXT_TOOL_SPEC));
				continueProcess = SkipToLine("END_WORKSPACE", out line, false, false);
			}
			return continueProcess;
		}
		/// <summary>
		/// Each NET_WORK block may hold NETWORK_TYPE, NETWORK_LABEL, NETWORK_TITLE and
		/// NETWORK_HEIGHT in that order, each optional, and then NETWORK_BODY. Each property helper
		/// consumes its line and re-splits the next one into parts through ref, so the order
		/// matters. A network is added only when nothing failed. Any line other than NET_WORK
		/// before END_BODY is a structural error.
		/// </summary>
		private bool ImportNetworks(IList<IlMilNetwork> networkList)
		{
			string[] netProperyValues;

			bool continueProcess = true;
			IlMilNetwork newNetwork;
			do
			{
				if (line == "NET_WORK")
				{
					newNetwork = new IlMilNetwork();
					// The position is taken before reading moves past the NET_WORK line.
					newNetwork.LinePosition = GetCurrentLineIndex();
					continueProcess = GetNextLine(out line, true, false);
					if (continueProcess && continueImport)
					{
						netProperyValues = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);

						if ((netProperyValues.Count() > 0) && (netProperyValues[0] == "NETWORK_TYPE"))
						{
							continueProcess = ImportNetworkType(ref netProperyValues, newNetwork);
						}
						if (continueProcess && continueImport)
						{
							continueProcess = ImportNetworkLabel(ref netProperyValues, newNetwork);
						}
						if (continueProcess && continueImport)
						{
							continueProcess = ImportNetworkTitle(ref netProperyValues, newNetwork);
						}
						if (continueProcess && continueImport)
						{
							continueProcess = ImportNetworkHeight(ref netProperyValues, newNetwork);
						}
						if (continueProcess && continueImport && netProperyValues.Count() > 0 && netProperyValues[0] == "NETWORK_BODY")
						{
							continueProcess = ImportIlMilNetworkBody(ref newNetwork.NetworkBody);
							if (continueProcess && continueImport)
							{
								continueProcess = GetNextLine(out line, true, false);
							}
						}
					}
					// Unknown trailing lines inside a network are skipped with a warning, and the
					// network is still added.
					if (continueProcess && line != "END_NET_WORK")
					{
						SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_UNSUPPORTED_EXT_TOOL_SPEC));
						continueProcess = SkipToLine("END_NET_WORK", out line, false, false);
					}
					if (continueProcess && continueImport)
					{
						networkList.Add(newNetwork);
					}
				}
				else
				{
					SetProcessStatus(LogType.Error, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_BODY_ERR));
					continueImport = false;
				}
				if (continueProcess && continueImport)
				{
					continueProcess = GetNextLine(out line, true, false);
				}
				else
				{
					break;
				}
			}
			while (continueProcess & line != "END_BODY");
			// Steps back so Import's next read sees END_BODY again and its final check succeeds.
			if (line == "END_BODY")
			{
				DecreaseLineIndex();
			}
			return continueProcess;
		}
		/// <summary>
		/// Called only when parts starts with NETWORK_TYPE, so it always consumes the line. The
		/// other property helpers advance only when their own key matches.
		/// </summary>
		private bool ImportNetworkType(ref string[] parts, IlMilNetwork network)
		{
			if (parts.Count() > 1)
			{
				// Drops the first six characters, as for the workspace list type, but without
				// trimming first. USR1 maps to MIL, and any other value maps to Unknown.
				string propertyValue = parts[1].Substring(6).Trim();
				switch (propertyValue)
				{
					case "IL":
						{
							network.NetType = NetworkType.IL;
							break;
						}
					case "USR1":
						{
							network.NetType = NetworkType.MIL;
							break;
						}
					default:
						{
							network.NetType = NetworkType.Unknown;
							break;
						}
				}
			}
			bool continueProcess = GetNextLine(out line, true, false);
			if (continueProcess && continueImport)
			{
				parts = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
			}
			return continueProcess;
		}
		private bool ImportNetworkLabel(ref string[] parts, IlMilNetwork network)
		{
			bool continueProcess = true;
			if ((parts.Count() > 0) && (parts[0] == "NETWORK_LABEL"))
			{
				// A label with no value becomes an empty string.
				network.Label = (parts.Count() > 1) ? parts[1].Trim(ImportCommon.NetworkPropertyValueTrim) : string.Empty;
				continueProcess = GetNextLine(out line, true, false);
				if (continueProcess && continueImport)
				{
					parts = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
				}
			}
			return continueProcess;
		}
		private bool ImportNetworkTitle(ref string[] parts, IlMilNetwork network)
		{
			bool continueProcess = true;
			if ((parts.Count() > 0) && (parts[0] == "NETWORK_TITLE"))
			{
				network.Title = (parts.Count() > 1) ? parts[1].Trim(ImportCommon.NetworkPropertyValueTrim) : string.Empty;
				continueProcess = GetNextLine(out line, true, false);
				if (continueProcess && continueImport)
				{
					parts = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
				}
			}
			return continueProcess;
		}
		private bool ImportNetworkHeight(ref string[] parts, IlMilNetwork network)
		{
			bool continueProcess = true;
			if ((parts.Count() > 0) && (parts[0] == "NETWORK_HEIGHT"))
			{
				// A missing or non-numeric height is stored as 0.
				if ((parts.Count() < 2) || !int.TryParse(parts[1].Trim(ImportCommon.NetworkPropertyValueTrim), out network.Height))
				{
					network.Height = 0;
				}
				continueProcess = GetNextLine(out line, true, false);
				if (continueProcess && continueImport)
				{
					parts = line.Split(ImportCommon.NetworkPropertySeparators, StringSplitOptions.RemoveEmptyEntries);
				}
			}
			return continueProcess;
		}
		/// <summary>
		/// ネットワークボディを取得
		/// </summary>
		private bool ImportIlMilNetworkBody(ref string networkBody)
		{
			bool continueProcess = true;
			// Set once the first TABINFO line has been skipped, so later TABINFO lines in the same
			// network are kept.
			bool preProcess = true;
			IList<string> bodyText = new List<string>();
			if (line == "NETWORK_BODY")
			{
				// ネットワーク終了を探す
				while (continueProcess && continueImport)
				{
					continueProcess = GetNextLine(out line, false, false);
					if (continueProcess)
					{
						if (line == "END_NETWORK_BODY")
						{
							break;
						}
						else
						{
							// マルチネットワークでTABINFO行をスキップするための対策。
							// 1つのネットワーク中で、一番めに見つかったTABINFO行のみスキップする。
							if (preProcess && line.StartsWith("TABINFO"))
							{
								preProcess = false;
							}
							else
							{
								bodyText.Add(line);
							}
						}
					}
				}
				// Lines are joined with "\n"; a body with no lines gives an empty string before
				// address conversion.
				networkBody = string.Join("\n", bodyText);

				// IEC <-> MELSEC
				ConvertIECAddressesToMELSEC(ref networkBody);
			}
			// Reached when importing was halted or the current line was not NETWORK_BODY, so the
			// reader still lands on the body's end marker.
			if (continueProcess && (line != "END_NETWORK_BODY"))
			{
				SetProcessStatus(LogType.Warning, StringResource.Instance.GetString(GXW3StringID.STR_EXTDAT_UNSUPPORTED_EXT_TOOL_SPEC));
				continueProcess = SkipToLine("END_NETWORK_BODY", out line, false, false);
			}
			return continueProcess;
		}
	}
}
