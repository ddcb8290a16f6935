/*
 * Supplies the shared behaviour behind a diagram comparison result view. It exposes colours and a
 * font from a per-instance cache, row keys and column widths, localized captions, and helpers that
 * look up project and element data through short-lived EntityProvider instances. Initialize stores
 * the result element, then hands a status-to-message map and a key-to-caption header list to the
 * base class. SetStatusText and ExportCsv later read ResultElement. Both header builders branch on
 * IsStepVisible, so step columns appear only when the hardware service reports steps as visible
 * for the project's PC type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed.PAC;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using IResultList = Mileria.GXW3.Entity.Managed.Base.Comparison.IListType;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Diagram
{
    public abstract partial class DiagramAbstraction : Abstraction, IBaseAbstraction, IDisposable
    {
        #region declear

        const uint NCOLORFONT = 8u;
        /// <summary>
        /// Holds the font and the colour list that every colour property below reads. It is
        /// disposed only through Dispose(true), and UpdateColorFont refreshes it.
        /// </summary>
        ColorFontCache m_colorFontCache = new ColorFontCache(NCOLORFONT);
        public Font Font { get { return m_colorFontCache.Font; } }
        public Color NormalTextColor { get { return m_colorFontCache.ColorList["NormalText"]; } }
        public Color NormalBackColor { get { return m_colorFontCache.ColorList["NormalBack"]; } }
        public Color DiffTextColor { get { return m_colorFontCache.ColorList["DiffText"]; } }
        public Color DiffBackColor { get { return m_colorFontCache.ColorList["DiffBack"]; } }
        /// <summary>
        /// The only-source and only-destination text colours read the DiffSrc and DiffDes keys,
        /// while their back colours read SrcBack and DestBack.
        /// </summary>
        public Color OnlySrcTextColor { get { return m_colorFontCache.ColorList["DiffSrc"]; } }
        public Color OnlySrcBackColor { get { return m_colorFontCache.ColorList["SrcBack"]; } }
        public Color OnlyDestTextColor { get { return m_colorFontCache.ColorList["DiffDes"]; } }
        public Color OnlyDestBackColor { get { return m_colorFontCache.ColorList["DestBack"]; } }
        /// <summary>
        /// Unlike the other text colours, this one is fixed to black and not taken from the cache,
        /// though its back colour is.
        /// </summary>
        public Color UnknownTextColor { get { return Color.Black; } }
        public Color UnknownBackColor { get { return m_colorFontCache.ColorList["InvalidBack"]; } }

        // key
        public string NumberKey { get { return DiagramResultKey.DRNumber; } }
        /// <summary>
        /// These keys name the fields of each result row. Initialize pairs them with captions, and
        /// SetStatusText reads ResultStatusKey from every row.
        /// </summary>
        public string SrcStepKey { get { return DiagramResultKey.DRSrcStep; } }
        public string DestStepKey { get { return DiagramResultKey.DRDestStep; } }
        public string SrcTextKey { get { return DiagramResultKey.DRSrcText; } }
        public string DestTextKey { get { return DiagramResultKey.DRDestText; } }
        public string ResultStatusKey { get { return DiagramResultKey.DRResultStatus; } }
        public string SrcPosKey { get { return DiagramResultKey.DRSrcPos; } }

        /// <summary>
        /// Widths used by GetColumnHeaders: with steps the five columns total 50+100+200+100+200 =
        /// 650, and without them 50+200+200 = 450.
        /// </summary>
        public const int LineColumnWidth = 50;
        public const int StepColumnWidth = 100;
        public const int TextColumnWidth = 200;

        /// <summary>
        /// Maps each ComparisonResult code to a string ID and a text colour. Only Success is shown
        /// in black; the four other listed codes use red, and any unlisted code has no entry.
        /// </summary>
        protected readonly Dictionary<int, Tuple<int, Color>> m_listResultDictionary = new Dictionary<int, Tuple<int, Color>>()
        {
            { (int)ComparisonResult.ComparisonResult_Success, new Tuple<int, Color>(StringID.IDS_COMMON_COMPARISON_EXECUTION_RESULT, Color.Black) },
            { (int)ComparisonResult.ComparisonResult_SrcDataEmpty, new Tuple<int, Color>(StringID.IDS_COMMON_COMPARISON_SRC_PROGRAM_NOT_FOUND, Color.Red) },
            { (int)ComparisonResult.ComparisonResult_NotCompare, new Tuple<int, Color>(StringID.IDS_COMMON_COMPARISON_PROGRAM_UNMATCH, Color.Red) },
            { (int)ComparisonResult.ComparisonResult_SrcNotConverted, new Tuple<int, Color>(StringID.IDS_COMMON_COMPARISON_SRC_NOT_CONVERT, Color.Red) },
            { (int)ComparisonResult.ComparisonResult_DestNotConverted, new Tuple<int, Color>(StringID.IDS_COMMON_COMPARISON_DEST_NOT_CONVERT, Color.Red) }
        };

        /// <summary>
        /// Returns the same dictionary instance as the field, so changes made through it are seen
        /// by this object too.
        /// </summary>
        public Dictionary<int, Tuple<int, Color>> ListResultDictionary { get { return m_listResultDictionary; } }
        #endregion declear

        #region Constructor / Destructor / Dispose
        private StringTable m_stringTable;

        public DiagramAbstraction()
        {
            // The string table is created once per instance and serves every caption and message
            // lookup below.
            m_stringTable = StringTable.CreateStringTable(this);
        }

        ~DiagramAbstraction()
        {
            // The finalizer passes false, so the colour and font cache is not touched during
            // finalization.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated calls harmless: the cache is disposed at most once.
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                m_colorFontCache.Dispose();
            }
            _disposed = true;
        }
        #endregion Constructor / Destructor / Dispose

        #region Update DB Info
        public bool UpdateColorFont(IColorFontInfo IColorFontInfo)
        {
            // Returns the cache's own result. The colour and font properties read the cache on
            // every access and keep no copies of their own.
            return m_colorFontCache.Update(IColorFontInfo);
        }
        #endregion Update DB Info

        #region Result
        public void SetStatusText()
        {
            // 失敗数を取得
            int statuscount = 0;
            // Counts every row whose status is anything but OneSided, so rows with statuses
            // Normal, OneSided and Modified give a count of 2. Every row must contain
            // ResultStatusKey, or the dictionary lookup throws KeyNotFoundException.
            for (int i = 0; i < ((IResultList)this.ResultList).GetCount(); i++)
            {
                Dictionary<string, string> dic = ((IResultList)this.ResultList).At(i);
                if (DiagramResultStatus.OneSided != dic[this.ResultStatusKey].ToInt())
                {
                    statuscount++;
                }
            }

            // ステータスメッセージ
            string text = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE);
            // The count fills the localized message's format placeholder. ResultElement must
            // already be set, for example by Initialize, or this dereference throws.
            this.ResultElement.StatusLabel = string.Format(text, statuscount);
        }

        /// <summary>
        /// Returns caption and width pairs in display order. Unlike Initialize's header list, it
        /// has no result status column.
        /// </summary>
        public List<Tuple<string, int>> GetColumnHeaders()
        {
            // 出力
            List<Tuple<string, int>> columnheader = new List<Tuple<string, int>>();

            // ステップ番号
            if (this.IsStepVisible())
            {
                // 行番号
                columnheader.Add(new Tuple<string, int>(m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_LineNo), LineColumnWidth));
                // A step column sits before each program text column, so the StepNo caption
                // appears twice.
                columnheader.Add(new Tuple<string, int>(m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_StepNo), StepColumnWidth));
                columnheader.Add(new Tuple<string, int>(m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_Program1), TextColumnWidth));
                columnheader.Add(new Tuple<string, int>(m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_StepNo), StepColumnWidth));
                columnheader.Add(new Tuple<string, int>(m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_Program2), TextColumnWidth));
            }
            else
            {
                // 行番号
                columnheader.Add(new Tuple<string, int>(m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_LineNo), LineColumnWidth));
                columnheader.Add(new Tuple<string, int>(m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_Program1), TextColumnWidth));
                columnheader.Add(new Tuple<string, int>(m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_Program2), TextColumnWidth));
            }

            return columnheader;
        }

        public bool IsStepVisible()
        {
            // A new EntityProvider is opened and disposed on each call, so every header build
            // queries the project anew.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot root = entityProvider.FindRoot("Project");
                if (root == null)
                {
                    // With no project root, or no Project descendant under it, step columns are
                    // hidden and no error is raised.
                    return false;
                }

                IProject project = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;
                if (project == null)
                {
                    return false;
                }

                IHWInfoProvider serviceProvider;
                // The service comes back through an out parameter and is asked about the project's
                // PC type; its answer decides the whole column layout.
                new ServiceProvider().ProvideService<IHWInfoProvider>(out serviceProvider);

                return serviceProvider.IsStepVisible(project.PCType);
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public bool ExportCsv(string path)
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // ResultElement is cast to IElement, so a result object that is not an element
                // makes the cast throw InvalidCastException. The return value is whatever
                // SaveElement reports.
                return entityProvider.SaveElement(path, (IElement)ResultElement);
            }
        }

        public string GetString(GXW3StringID resId)
        {
            return m_stringTable.GetString(resId);
        }

        /// <summary>
        /// Performs the same lookup as GetString, for callers holding the ID as a plain int, such
        /// as the Item1 values of ListResultDictionary.
        /// </summary>
        public string GetCommonString(int resId)
        {
            return m_stringTable.GetString((GXW3StringID)resId);
        }

        public string MakeJumpInfo(ulong DiagramDataId, string srcPos)
        {
            // Returns null when the position is null or empty, before any element lookup is made.
            if (string.IsNullOrEmpty(srcPos))
            {
                return null;
            }

            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement element = entityProvider.FindElement(DiagramDataId);
                if (element == null)
                {
                    return null;
                }
                // Builds tab-separated fields: element ID 42 and position 7 give ID=42, a tab,
                // PI=7, a tab, then T=Reference.
                return "ID=" + DiagramDataId.ToString() + "\t" + "PI=" + srcPos + "\t" + "T=Reference";
            }
        }

        public string GetRootName(ulong elementId)
        {
            using (EntityProvider ep = new EntityProvider())
            {
                IElement element = ep.FindElement(elementId);

                if (element == null)
                {
                    // An unknown ID yields null instead of throwing, so callers must check the
                    // result.
                    return null;
                }

                return element.RootName;
            }
        }

        #endregion

        /// <summary>
        /// Each concrete diagram view supplies its own image.
        /// </summary>
        public abstract System.Drawing.Image Icon { get; }

        protected bool _disposed;

        protected IBaseResult BaseResult;

        /// <summary>
        /// Subclasses may override this property; the base accessors only read and write
        /// BaseResult, which starts as null.
        /// </summary>
        public virtual IBaseResult ResultElement
        {
            get
            {
                return BaseResult;
            }
            set
            {
                BaseResult = value;
            }
        }

        public void Initialize(IBaseResult resultElement)
        {
            ResultElement = resultElement;

            Dictionary<string, string> resultMessageMap = new Dictionary<string, string>();
            // Keys are the enum names from ToString(), such as Modified, not their numeric values,
            // so lookups must use the name form.
            resultMessageMap[DiagramResultStatus.Normal.ToString()] = m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_CompareKindNormal);
            resultMessageMap[DiagramResultStatus.Modified.ToString()] = m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_CompareKindModified);
            resultMessageMap[DiagramResultStatus.NotExist.ToString()] = m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_CompareKindNG);
            resultMessageMap[DiagramResultStatus.OneSided.ToString()] = m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_CompareKindOneSide);
            resultMessageMap[DiagramResultStatus.Error.ToString()] = m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_CompareKindError);
            // Passed by ref, so the base class may replace the map as well as read it.
            SetResultMessageMap(ref resultMessageMap);

            List<Tuple<string, string>> resultHeaderList = new List<Tuple<string, string>>();
            // Follows the same branch as GetColumnHeaders, but each entry pairs a row key with its
            // caption, and a result status column is added last.
            if (this.IsStepVisible())
            {
                resultHeaderList.Add(new Tuple<string, string>(this.NumberKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_LineNo)));
                resultHeaderList.Add(new Tuple<string, string>(this.SrcStepKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_StepNo)));
                resultHeaderList.Add(new Tuple<string, string>(this.SrcTextKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_Program1)));
                resultHeaderList.Add(new Tuple<string, string>(this.DestStepKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_StepNo)));
                resultHeaderList.Add(new Tuple<string, string>(this.DestTextKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_Program2)));
                resultHeaderList.Add(new Tuple<string, string>(this.ResultStatusKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_CompResult)));
            }
            else
            {
                resultHeaderList.Add(new Tuple<string, string>(this.NumberKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_LineNo)));
                resultHeaderList.Add(new Tuple<string, string>(this.SrcTextKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_Program1)));
                resultHeaderList.Add(new Tuple<string, string>(this.DestTextKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_Program2)));
                resultHeaderList.Add(new Tuple<string, string>(this.ResultStatusKey, m_stringTable.GetString((GXW3StringID)CommonStringID.CommonStringID_CompResult)));
            }

            SetResultHeaderList(ref resultHeaderList);
        }
    }
}
