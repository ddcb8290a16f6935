// The structured-text program body (Types.StBody). IStBody is what 203's ST storage, the ST editor
// (214) and the ST converter (126) call, and no part implements it. The program text is kept by
// 203's StStorage in the body's database file in the project's work folder; the file name, the
// editor's position and marks are values of the element, so they are saved with the project.
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class StBody : Body, IStBody
    {
        protected StStorage m_stStorage;

        public virtual IStStorage GetStStorage()
        {
            if (null == m_stStorage)
            {
                m_stStorage = new StStorage(new EntityProviderDbBlockStorage(new EntityTranslatorContext()),
                    Path.Combine(GetWorkAreaPath(), GetStFileName()), Id, GetStFileName());
            }
            return m_stStorage;
        }

        public virtual string ProgramSource
        {
            get { return GetStStorage().GetProgramSource(); }
            set { GetStStorage().SetProgramSource(value); }
        }

        /// <summary>The indexing data of the body's text, as its ST storage keeps it.</summary>
        public virtual object IndexingData
        {
            get { return GetStStorage().IndexingData; }
            set { GetStStorage().IndexingData = value; }
        }

        /// <summary>The body's database file: named after the element when first asked for.</summary>
        public virtual string GetStFileName()
        {
            string name = GetValue("StFileName", "");
            if ("" == name)
            {
                name = Id.ToString("X16") + ".db";
                SetValue("StFileName", name);
            }
            return name;
        }

        protected override string GetProgramDbFullPath()
        {
            return Path.Combine(GetWorkAreaPath(), GetStFileName());
        }

        public virtual void ChangeSecurityInfo()
        {
            // The body holds no security information of its own: its text is not encrypted
            // (GetPasswordForCrypt is empty) until a password is set on the element.
        }

        public virtual string GetPasswordForCrypt()
        {
            return GetValue("PasswordForCrypt", "");
        }

        public virtual string GetPasswordSaltForCrypt()
        {
            return GetValue("PasswordSaltForCrypt", "");
        }

        public virtual int GetTopRow()
        {
            return GetValue("TopRow", 0);
        }

        public virtual void SetTopRow(int topRow)
        {
            SetValue("TopRow", topRow);
        }

        public virtual List<int> GetCollapses()
        {
            return new List<int>(GetValue("Collapses", new List<int>()));
        }

        public virtual void SetCollapses(List<int> collapses)
        {
            SetValue("Collapses", collapses == null ? null : new List<int>(collapses));
        }

        public virtual List<int> GetBookmarks()
        {
            return new List<int>(GetValue("Bookmarks", new List<int>()));
        }

        public virtual void SetBookmarks(List<int> bookmarks)
        {
            SetValue("Bookmarks", bookmarks == null ? null : new List<int>(bookmarks));
        }
    

        /// <summary>
        /// The service key of the body's position converter (190's ST converter; the inline ST one
        /// for a block of an inline ST holder, whose positions carry its jump).
        /// </summary>
        public virtual string PositionConverterKey
        {
            get
            {
                return (this is IIstBlock)
                    ? "Mileria.GXW3.Controller.SymbolPos.Managed.St.IstPositionConverter"
                    : "Mileria.GXW3.Controller.SymbolPos.Managed.St.StPositionConverter";
            }
        }

        public virtual bool GetBitMonitorMode()
        {
            return GetValue("BitMonitorMode", default(bool));
        }

        public virtual void SetBitMonitorMode(bool bBitMonitorMode)
        {
            SetValue("BitMonitorMode", bBitMonitorMode);
        }
    }
}
