// SystemMonitorControl's members its dialogs call and no file holds (written from the callers): the
// support value the control read at start, the per-series display-item checks for the unit view,
// debug and exception logging, the install folder the dialog's pictures are read below, and the
// product's unit profiles.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SystemMonitor.Managed
{
    public partial class SystemMonitorControl
    {
        /// <summary>The display kind support value read when the control was created (1, 27600).</summary>
        public int GetSupportInfo()
        {
            return m_iSupportInfo;
        }

        /// <summary>Whether an L/H series unit view shows the item.</summary>
        public bool IsLHSeriesDispItem(DisplayItemKind itemKind)
        {
            return IsLHSeriesDispItem(itemKind, (int)DispItemType.UnitView);
        }

        /// <summary>Whether an M2G series unit view shows the item.</summary>
        public bool IsM2GSeriesDispItem(DisplayItemKind itemKind)
        {
            return IsM2GSeriesDispItem(itemKind, (int)DispItemType.UnitView);
        }

        /// <summary>Writes a trace line under its category.</summary>
        internal void WriteDebugLog(string message, GXW3LogCategory category)
        {
            Trace.WriteLine(message, category.ToString());
        }

        /// <summary>Writes an exception under its category.</summary>
        internal void WriteExceptionLog(GXW3LogCategory category, System.Exception exception)
        {
            Trace.WriteLine(exception.ToString(), category.ToString());
        }

        /// <summary>The folder the suite is installed in (where its assemblies stand), without a trailing separator.</summary>
        public string GetInstallPath()
        {
            return Path.GetDirectoryName(typeof(SystemMonitorControl).Assembly.Location);
        }

        /// <summary>Reads the unit profiles of the product's unit configuration; an empty list when the product has none.</summary>
        public bool GetProfileUnitInfo(out List<ST_PROFILE_UNIT_INFO> profileUnitInfoArray)
        {
            return ReadProfileUnitInfo(out profileUnitInfoArray);
        }

        internal static bool ReadProfileUnitInfo(out List<ST_PROFILE_UNIT_INFO> profileUnitInfoArray)
        {
            profileUnitInfoArray = new List<ST_PROFILE_UNIT_INFO>();
            IRoot productRoot = new EntityProvider().FindRoot("Product");
            IUnitConfig unitConfig = productRoot == null ? null
                : productRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.Product.Types.UnitConfig) as IUnitConfig;
            if (unitConfig == null)
            {
                return false;
            }
            List<ST_PROFILE_UNIT_INFO> list;
            if (!unitConfig.GetProfileUnitInfo(out list) || list == null)
            {
                return false;
            }
            profileUnitInfoArray = list;
            return true;
        }
    }
}
