using System;
using System.Linq;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ラベルデータベース
    /// </summary>
    public abstract class AbstractLabelDatabase : ILabelDatabaseCreate, ILabelDatabaseRead
    {
        /// <summary>
        /// データベースをリセットする
        /// </summary>
        public abstract void Reset();
        /// <summary>
        /// コメントを設定する
        /// </summary>
        public abstract void SetComment(string name, string comment, int visibleNo);

        /// <summary>
        /// ドメインID
        /// </summary>
        public Id DomainId { get; set; }

        /// <summary>
        /// ラベル情報DB
        /// </summary>
        protected ILabelInfoDatabase LabelInfoDatabase { get; set; }
        /// <summary>
        /// ドメインDB
        /// </summary>
        protected IDomainDatabase DomainDatabase { get; set; }
        /// <summary>
        /// 真を表す変数
        /// </summary>
        public Variable True { get { return new Device(DeviceSymbol.SM, 400) { Text = "TRUE" }; } set { } }



        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="info">ラベル情報DB</param>
        /// <param name="domain">ドメインDB</param>
        public AbstractLabelDatabase(Id domainId, ILabelInfoDatabase info, IDomainDatabase domain)
        {
            // Both databases are stored as given, without null checks. Every lookup and add below
            // delegates to them.
            DomainId = domainId;
            LabelInfoDatabase = info;
            DomainDatabase = domain;
        }

        /// <summary>
        /// ラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="vt">ラベルの型</param>
        /// <param name="am">アクセス修飾子</param>
        /// <param name="pt">保持属性</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id Add(Id domainId, string name, TypeInfo vt, AccessModifier am, Persistence pt)
        {
            // Each Add overload first resolves the domain ID to its DomainInfo, then hands the
            // label to the label information database. The uniqueness of the returned ID depends
            // on that database.
            DomainInfo info = DomainDatabase.LookupById(domainId);
            return LabelInfoDatabase.Add(info, name, vt, am, pt);
        }
        /// <summary>
        /// ラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="vt">ラベルの型</param>
        /// <param name="am">アクセス修飾子</param>
        /// <param name="pt">保持属性</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id Add(Id domainId, string name, TypeInfo vt, AccessModifier am, Persistence pt, bool labelUpdate)
        {
            DomainInfo info = DomainDatabase.LookupById(domainId);
            return LabelInfoDatabase.Add(info, name, vt, am, pt, labelUpdate);
        }
        /// <summary>
        /// ラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="labelSetToLastRowFlag">最終行に設定有無</param>
        /// <param name="vt">ラベルの型</param>
        /// <param name="am">アクセス修飾子</param>
        /// <param name="pt">保持属性</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id Add(Id domainId, string name, bool labelSetToLastRowFlag, TypeInfo vt, AccessModifier am, Persistence pt, bool labelUpdate)
        {
            DomainInfo info = DomainDatabase.LookupById(domainId);
            return LabelInfoDatabase.Add(info, name, labelSetToLastRowFlag, vt, am, pt, labelUpdate);
        }
        /// <summary>
        /// ラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="vt">ラベルの型</param>
        /// <param name="am">アクセス修飾子</param>
        /// <param name="pt">保持属性</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id Add(Id domainId, string name, bool labelSetToLastRowFlag, TypeInfo vt, AccessModifier am, Persistence pt)
        {
            DomainInfo info = DomainDatabase.LookupById(domainId);
            return LabelInfoDatabase.Add(info, name, labelSetToLastRowFlag, vt, am, pt);
        }
        /// <summary>
        /// ラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="vt">ラベルの型</param>
        /// <param name="am">アクセス修飾子</param>
        /// <param name="pt">保持属性</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id AddFBInstance(Id domainId, string name, string fbDefineName, bool labelSetToLastRowFlag, UInt16 iArrayNum, TypeInfo vt, AccessModifier am, Persistence pt)
        {
            DomainInfo info = DomainDatabase.LookupById(domainId);
            return LabelInfoDatabase.AddFBInstance(info, name, fbDefineName, labelSetToLastRowFlag, iArrayNum, vt, am, pt);
        }


        /// <summary>
        /// ラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="vt">ラベルの型</param>
        /// <param name="am">アクセス修飾子</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id Add(Id domainId, string name, TypeInfo vt, AccessModifier am)
        {
            // Defaults to non-persistent.
            return Add(domainId, name, vt, am, Persistence.Non);
        }
        /// <summary>
        /// ラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="vt">ラベルの型</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id Add(Id domainId, string name, TypeInfo vt)
        {
            // Defaults to a private, non-persistent member label.
            return Add(domainId, name, vt, AccessModifier.Private, Persistence.Non);
        }
        /// <summary>
        /// 引数ラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="vt">ラベルの型</param>
        /// <param name="im">入出力属性</param>
        /// <param name="pt">保持属性</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id Add(Id domainId, string name, TypeInfo vt, IoMode im, Persistence pt)
        {
            DomainInfo info = DomainDatabase.LookupById(domainId);
            return LabelInfoDatabase.Add(info, name, vt, im, pt);
        }
        /// <summary>
        /// 引数ラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="vt">ラベルの型</param>
        /// <param name="im">入出力属性</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id Add(Id domainId, string name, TypeInfo vt, IoMode im)
        {
            // Argument label with the non-persistent default.
            return Add(domainId, name, vt, im, Persistence.Non);
        }
        /// <summary>
        /// メンバラベルを追加する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <param name="name">ラベル名</param>
        /// <param name="ti">ラベルの型</param>
        /// <returns>ユニークなラベルID</returns>
        public virtual Id AddMember(Id domainId, string name, TypeInfo ti)
        {
            DomainInfo info = DomainDatabase.LookupById(domainId);
            return LabelInfoDatabase.AddMember(info, name, ti);
        }


        /// <summary>
        /// ドメインを追加する。
        /// </summary>
        /// <param name="name">ドメイン名</param>
        /// <param name="type">ドメイン種別</param>
        /// <returns>ドメインID</returns>
        public virtual Id AddDomain(string name, DomainType type)
        {
            return DomainDatabase.Add(name, type);
        }
        /// <summary>
        /// ドメイン情報を取得する。
        /// </summary>
        /// <param name="domainId">ドメインID</param>
        /// <returns>ドメイン情報</returns>
        public virtual DomainInfo LookupDomainById(Id domainId)
        {
            return DomainDatabase.LookupById(domainId);
        }
        /// <summary>
        /// ドメイン情報を取得する。
        /// </summary>
        /// <param name="name">ドメイン名</param>
        /// <returns>ドメイン情報</returns>
        public virtual DomainInfo LookupDomainByName(string name)
        {
            return DomainDatabase.LookupByName(name);
        }
        public virtual LabelInfo LookupByDomainAndName(Id domain, string name)
        {
            return LabelInfoDatabase.LookupByDomainAndName(domain, name);
        }
        public virtual LabelInfo LookupByDomainAndName(string domain, string name)
        {
            // Resolves the domain by name first. If no domain has that name and the lookup returns
            // null, reading info.DomainId throws.
            DomainInfo info = DomainDatabase.LookupByName(domain);
            return LabelInfoDatabase.LookupByDomainAndName(info.DomainId, name);
        }
        /// <summary>
        /// ラベル情報を取得する。
        /// グローバルラベルを探索した後ローカル空間全てから探索する。
        /// 特にローカルラベルはDB上での高速化の考慮をしていないため時間を要する。
        /// </summary>
        /// <param name="name">ラベル名</param>
        /// <returns>ラベル情報</returns>
        public virtual LabelInfo LookupByName(string name)
        {
            // The search first looks in this database's own DomainId. It then tries each
            // project-type domain in the order the domain database returns them. The first match
            // wins, and null means no domain had the name.
            LabelInfo info = LabelInfoDatabase.LookupByDomainAndName(DomainId, name);
            if (info != null)
            {
                return info;
            }
            foreach (var domain in DomainDatabase.LookupAllByType(DomainType.Project))
            {
                LabelInfo infoTmp = LabelInfoDatabase.LookupByDomainAndName(domain.DomainId, name);
                if (infoTmp != null)
                {
                    return infoTmp;
                }
            }
            return null;
        }
        /// <summary>
        /// ラベル情報を取得する。
        /// </summary>
        /// <param name="label">ラベル</param>
        /// <returns>ラベル情報</returns>
        public virtual LabelInfo LookupById(Id label)
        {
            return LabelInfoDatabase.LookupById(label);
        }
        /// <summary>
        /// ラベル情報を取得する。
        /// </summary>
        /// <param name="label">ラベル</param>
        /// <returns>ラベル情報</returns>
        public virtual LabelInfo Lookup(Label label)
        {
            // The label ID is cast to LabelId. Any other ID type makes the RowId read throw.
            LabelInfo result = LabelInfoDatabase.Lookup(label);
            // RowId -1 marks a label that stands for the domain itself. Its name is replaced with
            // the name of the domain whose element ID matches, and this changes the returned
            // LabelInfo object in place.
            if ((label.Id as LabelId).RowId == -1)
            {
                DomainInfo domainInfo = LookupDomainById(new PouId((label.Id as LabelId).ElementId));
                if (domainInfo != null)
                {
                    result.Name = domainInfo.Name;
                }
            }
            return result;
        }
        /// <summary>
        /// ラベル情報を取得する。
        /// </summary>
        /// <param name="variable">ラベル</param>
        /// <returns>ラベル情報</returns>
        public virtual LabelInfo Lookup(Variable variable)
        {
            // Only Label variables have label information. Devices, constants, undefined labels
            // and other DefinedLabel kinds return null.
            if (variable is Label)
            {
                return Lookup((variable as Label));
            }
            return null;
        }
        /// <summary>
        /// ラベル情報を取得する。
        /// </summary>
        /// <param name="label">ラベル</param>
        /// <returns>ラベル情報</returns>
        public virtual LabelInfo Lookup(DefinedLabel label)
        {
            return LabelInfoDatabase.Lookup(label);
        }
        /// <summary>
        /// ラベル名を取得する。
        /// </summary>
        /// <param name="label">ラベル</param>
        /// <returns>ラベル名</returns>
        public virtual string GetLabelName(DefinedLabel label)
        {
            return LabelInfoDatabase.GetLabelName(label);
        }
        /// <summary>
        /// ラベル名を取得する。
        /// </summary>
        /// <param name="variable">ラベル</param>
        /// <returns>ラベル名</returns>
        public virtual string GetLabelName(Variable variable)
        {
            // A Label resolves through the database. An UndefinedLabel carries its own name.
            // Anything else, such as a device, returns null.
            if (variable is Label)
            {
                return GetLabelName((DefinedLabel)(variable as Label));
            }
            if (variable is UndefinedLabel)
            {
                return (variable as UndefinedLabel).Name;
            }
            //else Device
            return null;
        }
        /// <summary>
        /// ラベルの型情報を取得する。
        /// </summary>
        /// <param name="label">ラベル</param>
        /// <returns>ラベルの型情報</returns>
        public virtual TypeInfo GetLabelType(DefinedLabel label)
        {
            return LabelInfoDatabase.GetLabelType(label);
        }
        /// <summary>
        /// ラベルの型情報を取得する。
        /// </summary>
        /// <param name="variable">ラベル</param>
        /// <returns>ラベルの型情報</returns>
        public virtual TypeInfo GetLabelType(Variable variable)
        {
            // Only Label gives a type. Undefined labels and devices return null.
            if (variable is Label)
            {
                return GetLabelType((DefinedLabel)(variable as Label));
            }
            return null;
        }
        /// <summary>
        /// ラベル情報を全て取得する。
        /// </summary>
        /// <param name="domain">ドメインID</param>
        /// <returns>ラベル情報の配列</returns>
        public virtual LabelInfo[] LookupAllInDomain(Id domain)
        {
            return LabelInfoDatabase.LookupAllInDomain(domain);
        }
        public virtual LabelInfo[] LookupAllInDomainInStOrder(Id domain)
        {
            return LabelInfoDatabase.LookupAllInDomainInStOrder(domain);
        }
        public virtual LabelInfo[] LookupAllGlobalRows()
        {
            return LabelInfoDatabase.LookupAllGlobalRows();
        }

        public virtual LabelInfo[] LookupAllLocalRows()
        {
            return LabelInfoDatabase.LookupAllLocalRows();
        }


        /// <summary>
        /// Does nothing here. Subclasses can override it to build a cache.
        /// </summary>
        public virtual void _PrepareCache()
        {
        }

        /// <summary>
        /// Always returns null at this level. Subclasses supply name-to-ID resolution.
        /// </summary>
        public virtual LabelId GetLabelIdByName(string name)
        {
            return null;
        }

        public virtual bool Exists(DefinedLabel label)
        {
            return LabelInfoDatabase.Exists(label);
        }
    }
}
