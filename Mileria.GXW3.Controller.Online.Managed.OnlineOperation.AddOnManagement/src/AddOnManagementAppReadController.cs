/*
 * Builds and checks the add-on lists behind add-on management: one environment list made from the
 * installed info and extension JSON files, plus one copy per open project.
 * InitialUpdateEnvironmentAddon rebuilds the environment lists from the add-on folders when the
 * install files are missing, unreadable, stale or incomplete, and hands them to the storage.
 * InitialUpdateProjectAddon then stores a project entry built from the environment lists.
 * UpdateProjectAddon reads the project's own files and checks them against that entry before
 * enabling the add-ons the project uses. Every file read goes through Converter, so it must be set
 * before any of these calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
	internal class AddOnManagementAppReadController : AddOnManagementReadController
	{
		private bool m_disposed;

		public AddOnManagementAppReadController()
			: base()
		{
		}

		/// <summary>
		/// The m_disposed guard makes repeated Dispose calls reach the base class only once.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!m_disposed)
			{
				m_disposed = true;

				base.Dispose(disposing);
			}
		}

		public IAddOnManagementAppConverter Converter { get; set; }

		/// <summary>
		/// Rebuilds in four cases: an install file is missing, the converter cannot read them, the
		/// stored framework version text differs from the maximum supported one, or an add-on's
		/// info JSON is gone. Otherwise updated is set to false and the return value is true.
		/// updated stays true on every rebuild path, even when the rebuild fails.
		/// </summary>
		public bool InitialUpdateEnvironmentAddon(IAddOnManagementAppStorage storage, out bool updated)
		{
			bool ret = true;

			updated = true;

			if (!File.Exists(AddOnManagementAppUtility.GetAddonInstallInfoPath()) || !File.Exists(AddOnManagementAppUtility.GetAddonInstallExtensionPath()))
			{
				ret = _RecreateEnvironmenAddon(storage);
			}
			else
			{
				if (!Converter.ReadEnvironmentAddon(storage))
				{
					ret = _RecreateEnvironmenAddon(storage);
				}
				else
				{
					// This is plain string equality, so a version written another way counts as
					// different and forces a rebuild.
					if (AddOnManagementAppMaxSupportedFrameworkVersion.Text == storage.EnvironmentAddonExtension.Framework.Version)
					{
						if (_ExistsAddonInfoJson(storage))
						{
							updated = false;
						}
						else
						{
							ret = _RecreateEnvironmenAddon(storage);
						}
					}
					else
					{
						ret = _RecreateEnvironmenAddon(storage);
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// The rebuilt extension model always records the maximum supported framework version, so
		/// the next InitialUpdateEnvironmentAddon will match on version.
		/// </summary>
		protected bool _RecreateEnvironmenAddon(IAddOnManagementAppStorage storage)
		{
			ApkInfoJsonModel envAddonInfo = new ApkInfoJsonModel();
			ApkExtensionJsonModel envAddonExt = new ApkExtensionJsonModel();
			envAddonExt.Framework = new CFramework() { Version = AddOnManagementAppMaxSupportedFrameworkVersion.Text };

			List<ApkInfoJsonModel.CAddons> invalids = new List<ApkInfoJsonModel.CAddons>();
			_ReadAddonFiles(ref envAddonInfo, ref envAddonExt, invalids);

			Dictionary<string, ApkInfoJsonModel.CAddons> addons = new Dictionary<string, ApkInfoJsonModel.CAddons>();
			// Only add-ons with a supported framework go into this map. Dictionary.Add throws on a
			// duplicate name, but _ReadAddonFiles takes names from a dictionary key, so they are
			// unique.
			foreach (var item in envAddonInfo.Addons)
			{
				addons.Add(item.Name, item);
			}

			// On failure nothing is stored and the storage keeps its previous lists.
			if (!AddOnManagementAppUtility.ResolveAddonInstallInfo(addons))
			{
				return false;
			}

			// Invalid add-ons are added only after ResolveAddonInstallInfo, so they are never
			// resolved, but they stay listed with their "disabled/" path.
			envAddonInfo.Addons.AddRange(invalids);
			envAddonInfo.Addons.Sort((ApkInfoJsonModel.CAddons lhs, ApkInfoJsonModel.CAddons rhs) =>
			{
				return lhs.Name.CompareTo(rhs.Name);
			});

			// _ReadAddonFiles adds one extension for each add-on it keeps, valid or invalid. After
			// both lists are sorted by name, the same index refers to the same add-on in each,
			// which the loop below relies on.
			envAddonExt.Extensions.Sort((CExtension lhs, CExtension rhs) =>
			{
				return lhs.Name.CompareTo(rhs.Name);
			});

			// Every add-on whose extension is not Unalterable is disabled here. Only Unalterable
			// entries, such as the defaults made for add-ons without an extension file, keep their
			// path.
			for (int i = 0; i < envAddonExt.Extensions.Count; ++i)
			{
				if (!envAddonExt.Extensions[i].Unalterable)
				{
					envAddonInfo.Addons[i].Path = "disabled/";
				}
			}

			return storage.InitializeEnvironmentAddon(envAddonInfo, envAddonExt);
		}

		/// <summary>
		/// An info file is kept only if it reads, validates and is named after its first add-on. An
		/// add-on whose extension file exists but fails to read, fails to validate or names another
		/// add-on is dropped entirely. It does not get the default extension made at the end.
		/// </summary>
		protected void _ReadAddonFiles(ref ApkInfoJsonModel infoModel, ref ApkExtensionJsonModel extModel, List<ApkInfoJsonModel.CAddons> invalids)
		{
			Dictionary<string, ApkInfoJsonModel.CAddons> input = new Dictionary<string, ApkInfoJsonModel.CAddons>();

			foreach (var info in Directory.GetFiles(AddOnManagementAppUtility.GetAddonInfoPath(), "*.json"))
			{
				ApkInfoJsonModel info2;
				if (!Converter.ReadInfoJson(info, out info2))
				{
					continue;
				}

				if (!AddOnManagementAppUtility.Validate(info2))
				{
					continue;
				}

				string fileName = Path.GetFileNameWithoutExtension(info);
				if (fileName != info2.Addons[0].Name)
				{
					continue;
				}

				input.Add(fileName, info2.Addons[0]);
			}

			// A missing extension folder is not an error. Every kept info file then falls through
			// to the default extension below.
			if (Directory.Exists(AddOnManagementAppUtility.GetAddonExtensionPath()))
			{
				foreach (var ext in Directory.GetFiles(AddOnManagementAppUtility.GetAddonExtensionPath(), "*.json"))
				{
					string fileName = Path.GetFileNameWithoutExtension(ext);

					ApkInfoJsonModel.CAddons addon;
					if (input.TryGetValue(fileName, out addon))
					{
						ApkExtensionJsonModel ext2;
						bool removeInput = true;
						if (Converter.ReadExtensionJson(ext, out ext2))
						{
							if (AddOnManagementAppUtility.Validate(ext2))
							{
								if (fileName == ext2.Extensions[0].Name)
								{
									removeInput = false;
								}
							}
						}

						if (removeInput)
						{
							input.Remove(fileName);
						}
						else
						{
							// The top-level framework is copied onto the single extension entry,
							// so each extension carries its own version once merged into extModel.
							ext2.Extensions[0].Framework = ext2.Framework;
							extModel.Extensions.Add(ext2.Extensions[0]);
							// The extension is added in both branches. Only the add-on goes either
							// to the valid list or, marked "disabled/", to invalids.
							if (!AddOnManagementAppMaxSupportedFrameworkVersion.IsSupportedVersion(ext2.Framework.Version))
							{
								addon.Path = "disabled/";
								invalids.Add(addon);
							}
							else
							{
								infoModel.Addons.Add(addon);
							}
							input.Remove(fileName);
						}
					}
				}
			}

			// Add-ons left here had no extension file. They get a fixed author ID, the same value
			// IsGalleRexProduct checks, and are marked Unalterable so they are never set
			// to "disabled/".
			foreach (var item in input)
			{
				infoModel.Addons.Add(item.Value);

				CExtension e = new CExtension();
				e.Name = item.Key;
				e.AuthorID = "FC4E01F777544DA6923B99497EF1722D";
				e.Unalterable = true;
				e.ForceOpen = 0;
				e.Framework = new CFramework() { Version = "1.0.0.0" };
				extModel.Extensions.Add(e);
			}
		}

		/// <summary>
		/// Returns true for an empty list. It checks only that each named info file exists, not its
		/// contents.
		/// </summary>
		protected bool _ExistsAddonInfoJson(IAddOnManagementAppStorage storage)
		{
			foreach (var item in storage.EnvironmentAddonInfo.Addons)
			{
				string fileName = item.Name + ".json";

				string path = Path.Combine(AddOnManagementAppUtility.GetAddonInfoPath(), fileName);
				if (!File.Exists(path))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Overwrites any existing entry for rootName. The project starts from Clone() copies of
		/// the environment lists with an empty McRelations map, and only the copies go through
		/// ResolveFrameworkVerision.
		/// </summary>
		public bool InitialUpdateProjectAddon(IAddOnManagementAppStorage storage, string rootName, string workArea, OpenProjectMode mode)
		{
			bool ret = true;

			ApkInfoJsonModel tmpInfo = (ApkInfoJsonModel)storage.EnvironmentAddonInfo.Clone();
			ApkExtensionJsonModel tmpExt = (ApkExtensionJsonModel)storage.EnvironmentAddonExtension.Clone();
			if (!AddOnManagementAppUtility.ResolveFrameworkVerision(tmpInfo, tmpExt))
			{
				if (mode == OpenProjectMode.Normal)
				{
					ShowUnknownErrorDialog(mode);
				}

				return false;
			}

			storage.ProjectAddons[rootName] = new ProjectAddonData
			{
				RootName = rootName,
				DirPath = workArea,
				AddonInfo = tmpInfo,
				AddonExtension = tmpExt,
				McRelations = new Dictionary<string, List<McStruct>>(),
			};

			return ret;
		}

		/// <summary>
		/// Returns true and changes nothing when the project folder lacks either install JSON.
		/// openTool is true only when a check failed in Normal mode and the user answered OK in its
		/// dialog.
		/// </summary>
		public bool UpdateProjectAddon(IAddOnManagementAppStorage storage, string rootName, OpenProjectMode mode, out bool openTool)
		{
			openTool = false;

			ProjectAddonData baseData;
			if (!storage.ProjectAddons.TryGetValue(rootName, out baseData))
			{
				if (mode == OpenProjectMode.Normal)
				{
					ShowUnknownErrorDialog(mode);
				}

				return false;
			}
			if (!File.Exists(Path.Combine(baseData.DirPath, "AddOnInstallInfo.json")) ||
				!File.Exists(Path.Combine(baseData.DirPath, "AddOnInstallExtension.json")))
			{
				return true;
			}

			ProjectAddonData tmpData = new ProjectAddonData
			{
				RootName = baseData.RootName,
				DirPath = baseData.DirPath,
			};
			if (!Converter.ReadProjectAddon(tmpData))
			{
				if (mode == OpenProjectMode.Normal)
				{
					_ShowOpenErrorDialog(mode);
				}

				return false;
			}

			// Pairs installed add-on i with extension i, relying on the index alignment set up by
			// _RecreateEnvironmenAddon. A duplicate name would make Add throw.
			Dictionary<string, Tuple<ApkInfoJsonModel.CAddons, CExtension>> baseIdx = new Dictionary<string, Tuple<ApkInfoJsonModel.CAddons, CExtension>>();
			for (int i = 0; i < baseData.AddonInfo.Addons.Count; ++i)
			{
				Tuple<ApkInfoJsonModel.CAddons, CExtension> t = Tuple.Create(baseData.AddonInfo.Addons[i], baseData.AddonExtension.Extensions[i]);
				baseIdx.Add(baseData.AddonInfo.Addons[i].Name, t);
			}

			// A failed check removes the project's entry from storage, but a failed read above
			// does not.
			if (!_CheckProjectAddon(tmpData, baseIdx, mode, ref openTool))
			{
				storage.ProjectAddons.Remove(rootName);
				return false;
			}

			foreach (var addon in tmpData.AddonInfo.Addons)
			{
				Tuple<ApkInfoJsonModel.CAddons, CExtension> o;
				if (!baseIdx.TryGetValue(addon.Name, out o))
				{
					if (mode == OpenProjectMode.Normal)
					{
						ShowUnknownErrorDialog(mode);
					}

					storage.ProjectAddons.Remove(rootName);
					return false;
				}

				// An empty path enables the entry in this project's stored list. Installed add-ons
				// the project does not use keep their path, for example "disabled/".
				o.Item1.Path = string.Empty;
			}

			if (!AddOnManagementAppUtility.ResolveFrameworkVerision(baseData.AddonInfo, baseData.AddonExtension))
			{
				if (mode == OpenProjectMode.Normal)
				{
					ShowUnknownErrorDialog(mode);
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// The checks run in a fixed order and the first failure returns. Each later check resets
		/// openTool through its out parameter, so the value left is the one from the check that
		/// failed, or false when all pass.
		/// </summary>
		protected bool _CheckProjectAddon(ProjectAddonData tmpData, Dictionary<string, Tuple<ApkInfoJsonModel.CAddons, CExtension>> baseIdx,
										OpenProjectMode mode, ref bool openTool)
		{
			int senderFrameworkMajorVersion = 0, senderFrameworkMinorVersion = 0;

			if (!AddOnManagementAppUtility.VersionTextToInt(
							tmpData.AddonExtension.Framework.Version, ref senderFrameworkMajorVersion, ref senderFrameworkMinorVersion))
			{
				if (mode == OpenProjectMode.Normal)
				{
					_ShowOpenErrorDialog(mode);
				}

				return false;
			}

			// The info and extension lists must match by count and by name at each index. The
			// checks below look up the add-ons by name in baseIdx.
			if (tmpData.AddonInfo.Addons.Count != tmpData.AddonExtension.Extensions.Count)
			{
				if (mode == OpenProjectMode.Normal)
				{
					_ShowOpenErrorDialog(mode);
				}

				return false;
			}
			for (int i = 0; i < tmpData.AddonInfo.Addons.Count; ++i)
			{
				if (tmpData.AddonInfo.Addons[i].Name != tmpData.AddonExtension.Extensions[i].Name)
				{
					if (mode == OpenProjectMode.Normal)
					{
						_ShowOpenErrorDialog(mode);
					}

					return false;
				}
			}

			if (!_ExistsProjectAddon(tmpData, baseIdx, mode, out openTool))
			{
				return false;
			}

			if (!_CheckAddonFrameVersion(tmpData, baseIdx, mode, out openTool))
			{
				return false;
			}

			// This version is checked only after the per-add-on checks, so missing or newer
			// add-ons are reported before an unsupported framework.
			if (!AddOnManagementAppMaxSupportedFrameworkVersion.IsSupportedVersion(tmpData.AddonExtension.Framework.Version))
			{
				if (mode == OpenProjectMode.Normal)
				{
					_ShowFrameworkVersionErrorDialog(mode);
				}

				return false;
			}

			if (!_CheckAddonVersion(tmpData, baseIdx, mode, out openTool))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Collects every project add-on that is not installed, so one dialog lists them all rather
		/// than stopping at the first.
		/// </summary>
		protected bool _ExistsProjectAddon(ProjectAddonData tmpData, Dictionary<string, Tuple<ApkInfoJsonModel.CAddons, CExtension>> baseIdx,
										OpenProjectMode mode, out bool openTool)
		{
			openTool = false;

			List<string> message = new List<string>();
			foreach (ApkInfoJsonModel.CAddons item in tmpData.AddonInfo.Addons)
			{
				if (!baseIdx.ContainsKey(item.Name))
				{
					message.Add(_CreateAddonMessage(item));
				}
			}

			if (message.Count == 0)
			{
				return true;
			}

			if (mode == OpenProjectMode.Normal)
			{
				_ShowNotFoundErrorDialog(message, mode, out openTool);
			}

			return false;
		}

		/// <summary>
		/// Flags each add-on whose framework version compares higher than the installed
		/// extension's. A name missing from baseIdx shows the unknown-error dialog at once.
		/// </summary>
		protected bool _CheckAddonFrameVersion(ProjectAddonData tmpData, Dictionary<string, Tuple<ApkInfoJsonModel.CAddons, CExtension>> baseIdx,
											OpenProjectMode mode, out bool openTool)
		{
			openTool = false;

			List<string> message = new List<string>();
			foreach (var item in tmpData.AddonExtension.Extensions)
			{
				Tuple<ApkInfoJsonModel.CAddons, CExtension> installedData;
				if (!baseIdx.TryGetValue(item.Name, out installedData))
				{
					if (mode == OpenProjectMode.Normal)
					{
						ShowUnknownErrorDialog(mode);
					}
					return false;
				}

				if (0 < AddOnManagementAppUtility.CompareVersion(item.Framework.Version, installedData.Item2.Framework.Version))
				{
					message.Add(item.Name);
					continue;
				}
			}

			if (message.Count != 0)
			{
				if (mode == OpenProjectMode.Normal)
				{
					_ShowAddonFrameWorkVersionErrorDialog(message, mode, out openTool);
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// The return value of VersionTextToInt is ignored, so the message is built even when
		/// parsing fails. Major 1 and minor 5 format as "Name (1.005)".
		/// </summary>
		protected string _CreateAddonMessage(ApkInfoJsonModel.CAddons addon)
		{
			int majorVersion = 0, minorVersion = 0;
			AddOnManagementAppUtility.VersionTextToInt(addon.Version, ref majorVersion, ref minorVersion);

			string displayName = AddOnManagementUtility.ShortenAddOnName(addon.Name);
			return string.Format("{0} ({1}.{2:D3})", displayName, majorVersion, minorVersion);
		}

		/// <summary>
		/// Same pattern as _CheckAddonFrameVersion, but it compares add-on versions and lists them
		/// with _CreateAddonMessage, not bare names.
		/// </summary>
		protected bool _CheckAddonVersion(ProjectAddonData tmpData, Dictionary<string, Tuple<ApkInfoJsonModel.CAddons, CExtension>> baseIdx,
										OpenProjectMode mode, out bool openTool)
		{
			openTool = false;

			List<string> message = new List<string>();
			foreach (var item in tmpData.AddonInfo.Addons)
			{
				Tuple<ApkInfoJsonModel.CAddons, CExtension> installedData;
				if (!baseIdx.TryGetValue(item.Name, out installedData))
				{
					if (mode == OpenProjectMode.Normal)
					{
						ShowUnknownErrorDialog(mode);
					}
					return false;
				}

				if (0 < AddOnManagementAppUtility.CompareVersion(item.Version, installedData.Item1.Version))
				{
					message.Add(_CreateAddonMessage(item));
					continue;
				}
			}

			if (message.Count != 0)
			{
				if (mode == OpenProjectMode.Normal)
				{
					_ShowAddonVersionErrorDialog(message, mode, out openTool);
				}

				return false;
			}

			return true;
		}

		/// <summary>
		/// All the dialog methods return without showing anything when IsCalledFromOpenIF() is
		/// true. The retry line is appended only in Normal mode.
		/// </summary>
		public void ShowUnknownErrorDialog(OpenProjectMode mode)
		{
			if (IsCalledFromOpenIF())
			{
				return;
			}

			String title = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_UNKNOWN_ERROR_TITLE);
			String message = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_UNKNOWN_ERROR_MESSAGE);
			if (mode == OpenProjectMode.Normal)
			{
				message += "\n" + m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_OPEN_RETRY_MESSAGE);
			}

			MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		protected void _ShowOpenErrorDialog(OpenProjectMode mode)
		{
			if (IsCalledFromOpenIF())
			{
				return;
			}

			String title = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_UNKNOWN_ERROR_TITLE);
			String message = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_OPEN_ERROR_MESSAGE);
			MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		protected void _ShowFrameworkVersionErrorDialog(OpenProjectMode mode)
		{
			if (IsCalledFromOpenIF())
			{
				return;
			}

			String title = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_UNKNOWN_ERROR_TITLE);
			String message = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_NOT_SUPPORT_FRAME_WORK_VERSION_MESSAGE);
			MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		protected void _ShowNotFoundErrorDialog(List<string> v, OpenProjectMode mode, out bool openTool)
		{
			if (IsCalledFromOpenIF())
			{
				openTool = false;
				return;
			}

			String title = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_UNKNOWN_ERROR_TITLE);
			String head = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_REQUIRED_ADDON_NOT_FOUND_MESSAGE) + "\n";
			String addons = AddOnManagementUtility.CreateMessage(v, false);
			// The joined text is the format string, and the add-on list is also passed as argument
			// {0}, so any {0} in the resource strings becomes the list as well.
			DialogResult ret = MessageBox.Show(String.Format(
				head + addons + "\n" + m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_OPEN_TOOL_IS_NEEDED_MESSAGE),
				addons), title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			// The box has only an OK button, and openTool records whether it returned OK.
			openTool = DialogResult.OK == ret;
		}

		protected void _ShowAddonVersionErrorDialog(List<string> v, OpenProjectMode mode, out bool openTool)
		{
			if (IsCalledFromOpenIF())
			{
				openTool = false;
				return;
			}

			String title = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_UNKNOWN_ERROR_TITLE);
			String head = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_PROJECT_ADDON_IS_NEWER_MESSAGE) + "\n";
			String addons = AddOnManagementUtility.CreateMessage(v, false);
			DialogResult ret = MessageBox.Show(String.Format(
				head + addons + "\n" + m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_ADDON_OPEN_TOOL_IS_RECOMMENDED_MESSAGE),
				addons), title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			openTool = DialogResult.OK == ret;
		}

		protected void _ShowAddonFrameWorkVersionErrorDialog(List<string> v, OpenProjectMode mode, out bool openTool)
		{
			if (IsCalledFromOpenIF())
			{
				openTool = false;
				return;
			}

			String title = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_UNKNOWN_ERROR_TITLE);
			String head = m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_FRAME_WORK_IS_NEWER_MESSAGE) + "\n";
			String addons = AddOnManagementUtility.CreateMessage(v, false);
			DialogResult ret = MessageBox.Show(String.Format(
				head + addons + "\n" + m_stringTable.GetString(GXW3StringID.DLG_ADDONMANAGEMENT_OPEN_TOOL_IS_RECOMMENDED_MESSAGE),
				addons), title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			openTool = DialogResult.OK == ret;
		}

		public bool IsSupportedFrameworkVersion(ApkExtensionJsonModel model)
		{
			return AddOnManagementAppMaxSupportedFrameworkVersion.IsSupportedVersion(model.Framework.Version);
		}

		/// <summary>
		/// Returns an empty set for an unknown rootName. Only add-ons whose path is "disabled/" are
		/// checked; a missing extension file is skipped, while an unreadable one counts as
		/// unsupported.
		/// </summary>
		public HashSet<string> GetUnsupportedFrameworkVerisonAddons(IAddOnManagementAppStorage storage, string rootName)
		{
			HashSet<string> names = new HashSet<string>();

			ProjectAddonData baseData;
			if (!storage.ProjectAddons.TryGetValue(rootName, out baseData))
			{
				return names;
			}

			foreach (var addon in baseData.AddonInfo.Addons)
			{
				if ("disabled/" != addon.Path)
				{
					continue;
				}

				string path = Path.Combine(AddOnManagementAppUtility.GetAddonExtensionPath(), addon.Name + ".json");
				if (!File.Exists(path))
				{
					continue;
				}

				ApkExtensionJsonModel model;
				if (!Converter.ReadExtensionJson(path, out model))
				{
					names.Add(addon.Name);
					continue;
				}

				if (!IsSupportedFrameworkVersion(model))
				{
					names.Add(addon.Name);
					continue;
				}
			}

			return names;
		}

		/// <summary>
		/// Compares the first extension's author ID with the fixed ID that _ReadAddonFiles gives
		/// add-ons without an extension file. An empty Extensions list makes the index throw.
		/// </summary>
		public bool IsGalleRexProduct(ApkExtensionJsonModel model)
		{
			return "FC4E01F777544DA6923B99497EF1722D" == model.Extensions[0].AuthorID;
		}

		/// <summary>
		/// Extract's out parameters replace the two new models. The result is true only if
		/// extraction succeeds and both models validate.
		/// </summary>
		public bool Deserialize(string filePath, out ApkInfoJsonModel infoModel, out ApkExtensionJsonModel extModel)
		{
			infoModel = new ApkInfoJsonModel();
			extModel = new ApkExtensionJsonModel();
			if (!Converter.Extract(filePath, out infoModel, out extModel))
			{
				return false;
			}

			if (!AddOnManagementAppUtility.Validate(infoModel))
			{
				return false;
			}

			if (!AddOnManagementAppUtility.Validate(extModel))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Requires equal counts, and each same-named pair must have identical version text. A
		/// project add-on with no same-named unit add-on is not itself a mismatch. Neither ref
		/// model is reassigned.
		/// </summary>
		public bool CheckProjectAddon(ref ApkInfoJsonModel projectModel, ref ApkInfoJsonModel unitModel)
		{
			if (projectModel.Addons.Count != unitModel.Addons.Count)
			{
				return false;
			}

			foreach (ApkInfoJsonModel.CAddons addon in projectModel.Addons)
			{
				foreach (ApkInfoJsonModel.CAddons addon2 in unitModel.Addons)
				{
					if (addon.Name != addon2.Name)
					{
						continue;
					}

					if (addon.Version != addon2.Version)
					{
						return false;
					}
				}
			}

			return true;
		}
	}
}
