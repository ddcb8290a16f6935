// The members of TagFbSetting whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.TagFbSetting
{
    partial class TagFbSetting
    {
        /// <summary>
        /// True when a different row (another RowNo) among the stored TagFbSettingRows already uses
        /// this row's tag name; the applied rows are not consulted. The comparison is plain string
        /// equality, so case matters, and stored rows with a null or empty name never count.
        /// </summary>
        public virtual bool CheckDuplicateLabelName(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel tagFbSettingInfo)
        {
            // Another row of the setting with the same tag name.
            var rows = GetValue("TagFbSettingRows", new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel>());
            // Example: stored rows 1 "A" and 2 "B". A row 3 named "A" gives true, while row 1
            // named "A" gives false because it only matches itself. The argument is read inside
            // the lambda, so a null argument throws only when some row is stored.
            return rows.Exists(r => r.RowNo != tagFbSettingInfo.RowNo && !string.IsNullOrEmpty(r.TagName) && r.TagName == tagFbSettingInfo.TagName);
        }

        /// <summary>
        /// An empty string, not null, is the fallback when no build ID is stored.
        /// </summary>
        public virtual string GetBuildID()
        {
            string key = "BuildID";
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// Zero is the fallback for this and for the other int settings below.
        /// </summary>
        public virtual int GetDefaultTagCommTransactionsPerScan()
        {
            string key = "DefaultTagCommTransactionsPerScan";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual bool GetForceCloseTagFbSettingWindow()
        {
            string key = "ForceCloseTagFbSettingWindow";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual int GetHeadPointFileRegisterZR()
        {
            string key = "HeadPointFileRegisterZR";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual bool GetLimitToNumberOfCharacters()
        {
            string key = "LimitToNumberOfCharacters";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Upper row number that GetTagFbSettingAllRows fills up to; at zero or below, no blank
        /// rows are added.
        /// </summary>
        public virtual int GetMaxTagFB()
        {
            string key = "MaxTagFB";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual bool GetRemoveUnderscoreOfTagName()
        {
            string key = "RemoveUnderscoreOfTagName";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual int GetTagCommTransactionsPerScan()
        {
            string key = "TagCommTransactionsPerScan";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridPropertyModel GetTagFbGridProperty()
        {
            string key = "TagFbGridProperty";
            var result = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridPropertyModel));
            return result;
        }

        /// <summary>
        /// Always returns true. The list is a copy made by Rows, so adding blanks to it never
        /// alters what is stored; without bFillBlank the rows come back in stored order.
        /// </summary>
        public virtual bool GetTagFbSettingAllRows(bool bFillBlank, out global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel> listTagFbSettingInfo)
        {
            // The stored rows (SetTagFbSettingRows); with bFillBlank each row number up to MaxTagFB
            // the setting lacks is there as a blank row, in row order.
            listTagFbSettingInfo = Rows("TagFbSettingRows");
            if (bFillBlank)
            {
                // The uint and the int are both widened to long for the comparison, so a negative
                // MaxTagFB ends the loop at once; GetMaxTagFB is read again on each pass. Example:
                // MaxTagFB 3 with only row 2 stored adds blank rows 1 and 3.
                for (uint no = 1; no <= GetMaxTagFB(); no++)
                {
                    // A row number already present, blank or filled, is never added twice, and
                    // stored rows above MaxTagFB stay in the list.
                    if (!listTagFbSettingInfo.Exists(r => r.RowNo == no)) listTagFbSettingInfo.Add(new global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel(no));
                }
                // Blanks were appended at the end, so sorting by RowNo puts them in place: 2, 1, 3
                // becomes 1, 2, 3.
                listTagFbSettingInfo.Sort((a, b) => a.RowNo.CompareTo(b.RowNo));
            }
            return true;
        }

        /// <summary>
        /// Returns a copy of the applied rows in stored order, always with true, and an empty list
        /// when none were applied.
        /// </summary>
        public virtual bool GetTagFbSettingApplyAllRows(out global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel> listTagFbSettingInfo)
        {
            // The rows last applied (SetTagFbSettingApplyRows).
            listTagFbSettingInfo = Rows("TagFbSettingApplyRows");
            return true;
        }

        /// <summary>
        /// Filters a copy of the applied rows. The result keeps stored order rather than the order
        /// of managedRowNoList; numbers with no row add nothing, and a number listed twice still
        /// yields its row once. Example: applied rows 1, 2 and 4 with the list {4, 3, 1} give rows
        /// 1 and 4.
        /// </summary>
        public virtual bool GetTagFbSettingApplyRows(global::System.Collections.Generic.List<uint> managedRowNoList, out global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel> listTagFbSettingInfo)
        {
            // The applied rows (SetTagFbSettingApplyRows) of those row numbers.
            listTagFbSettingInfo = Rows("TagFbSettingApplyRows").FindAll(r => managedRowNoList.Contains(r.RowNo));
            return true;
        }

        public virtual bool GetTagFbSettingChange()
        {
            string key = "TagFbSettingChange";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// Same filter as GetTagFbSettingApplyRows, but over the edited rows from
        /// SetTagFbSettingRows instead of the applied ones.
        /// </summary>
        public virtual bool GetTagFbSettingRows(global::System.Collections.Generic.List<uint> lstTagFbNoList, out global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel> listTagFbSettingInfo)
        {
            // The stored rows (SetTagFbSettingRows) of those row numbers.
            listTagFbSettingInfo = Rows("TagFbSettingRows").FindAll(r => lstTagFbNoList.Contains(r.RowNo));
            return true;
        }

        public virtual string GetWorkAreaPath()
        {
            string key = "WorkAreaPath";
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// Only stores true under "AllUnCompileFlgReassignment"; calling it again stores the same
        /// value.
        /// </summary>
        public virtual void RequestToSetAllUnCompileFlgReassignment()
        {
            SetValue("AllUnCompileFlgReassignment", true);
        }

        public virtual void SetBuildID(string szBuildId)
        {
            string key = "BuildID";
            SetValue(key, szBuildId);
        }

        public virtual void SetForceCloseTagFbSettingWindow(bool bForceCloseWindow)
        {
            string key = "ForceCloseTagFbSettingWindow";
            SetValue(key, bForceCloseWindow);
        }

        public virtual void SetHeadPointFileRegisterZR(int iHeadPointFileRegisterZR)
        {
            string key = "HeadPointFileRegisterZR";
            SetValue(key, iHeadPointFileRegisterZR);
        }

        public virtual void SetLimitToNumberOfCharacters(bool bLimitToNumberOfCharacters)
        {
            string key = "LimitToNumberOfCharacters";
            SetValue(key, bLimitToNumberOfCharacters);
        }

        public virtual void SetMaxTagFB(int iMaxTagFB)
        {
            string key = "MaxTagFB";
            SetValue(key, iMaxTagFB);
        }

        public virtual void SetRemoveUnderscoreOfTagName(bool bRemoveUnderscoreOfTagName)
        {
            string key = "RemoveUnderscoreOfTagName";
            SetValue(key, bRemoveUnderscoreOfTagName);
        }

        public virtual void SetTagCommTransactionsPerScan(int iTagCommTransactionsPerScan)
        {
            string key = "TagCommTransactionsPerScan";
            SetValue(key, iTagCommTransactionsPerScan);
        }

        public virtual void SetTagFbGridProperty(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbGridPropertyModel tagFbGridProperty)
        {
            string key = "TagFbGridProperty";
            SetValue(key, tagFbGridProperty);
        }

        public virtual void SetTagFbMinAppVersion()
        {
        }

        public virtual void SetTagFbSettingApplyRows(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel> listTagFbSettingInfo)
        {
            string key = "TagFbSettingApplyRows";
            // The list is copied before it is stored, so later adds or removes on the caller's
            // list do not change the applied rows. A null list stores null, the same call
            // RemoveValue in Option uses to drop a value.
            SetValue(key, listTagFbSettingInfo == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel>(listTagFbSettingInfo));
        }

        public virtual void SetTagFbSettingChange(bool bTagFbSettingChange)
        {
            string key = "TagFbSettingChange";
            SetValue(key, bTagFbSettingChange);
        }

        /// <summary>
        /// Stores the edited rows that the row readers and CheckDuplicateLabelName use; unlike the
        /// other setters, it passes SetValue's result back to the caller.
        /// </summary>
        public virtual bool SetTagFbSettingRows(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel> listTagFbSettingInfo)
        {
            string key = "TagFbSettingRows";
            // Copied for the same reason as in SetTagFbSettingApplyRows: the caller keeps its own
            // list.
            bool ok0 = SetValue(key, listTagFbSettingInfo == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel>(listTagFbSettingInfo));
            return ok0;
        }

        /// <summary>A copy of the rows stored under the key (none stored: no rows).</summary>
        private global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel> Rows(string key)
        {
            // Copying here lets callers add, remove and sort the returned list, as
            // GetTagFbSettingAllRows does, without touching the stored one.
            return new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel>(GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.TagFbRowModel>()));
        }
    }
}
