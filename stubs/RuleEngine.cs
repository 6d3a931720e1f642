// Stand-in for the BizTalk Business Rules Engine and its SQL rule store (Microsoft.RuleEngine,
// Microsoft.BizTalk.RuleEngineExtensions), which cannot be had here: a small file-backed rule store
// with the members that the vocabulary and rule-set tools call. A store is a rule file, a brl root
// holding vocabulary and ruleset elements, each with one version child that is kept whole. The
// deployed store is such a file too, at the path that RULEENGINE_STORE names (unset:
// RuleEngineStore.xml in the current folder); it also marks published and deployed versions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.RuleEngine;

namespace Microsoft.RuleEngine
{
    public abstract class RuleStore
    {
        /// <summary>
        /// Only All exists in this stub, and the Get methods below ignore the filter and return
        /// every stored version, unlike the Business Rules Engine, whose filters can also pick
        /// published or latest versions.
        /// </summary>
        public enum Filter { All }

        public abstract VocabularyInfoCollection GetVocabularies(Filter filter);
        public abstract VocabularyInfoCollection GetVocabularies(string name, Filter filter);
        public abstract Vocabulary GetVocabulary(VocabularyInfo vocabularyInfo);
        public abstract void Add(Vocabulary vocabulary);
        public abstract void Add(Vocabulary vocabulary, bool publish);
        public abstract void Remove(Vocabulary vocabulary);
        public abstract RuleSetInfoCollection GetRuleSets(Filter filter);
        public abstract RuleSet GetRuleSet(RuleSetInfo ruleSetInfo);
        public abstract void Add(RuleSet ruleSet, bool publish);
        public abstract void Remove(RuleSet ruleSet);
        public abstract void Remove(RuleSetInfo ruleSetInfo);
        public abstract RuleSetInfoCollection GetDependentRuleSets(VocabularyInfo vocabularyInfo);
        public abstract VocabularyInfoCollection GetDependentVocabularies(VocabularyInfo vocabularyInfo);
    }

    public class VersionInfo
    {
        protected VersionInfo(string name, int majorRevision, int minorRevision)
        {
            Name = name;
            MajorRevision = majorRevision;
            MinorRevision = minorRevision;
        }

        public string Name { get; }
        public int MajorRevision { get; }
        public int MinorRevision { get; }
        public bool Published { get; internal set; }
    }

    public class VocabularyInfo : VersionInfo
    {
        public VocabularyInfo(string name, int majorRevision, int minorRevision) : base(name, majorRevision, minorRevision)
        {
        }
    }

    public class RuleSetInfo : VersionInfo
    {
        public RuleSetInfo(string name, int majorRevision, int minorRevision) : base(name, majorRevision, minorRevision)
        {
        }
    }

    public class VocabularyInfoCollection : List<VocabularyInfo>
    {
    }

    public class RuleSetInfoCollection : List<RuleSetInfo>
    {
    }

    public class Vocabulary
    {
        internal readonly XElement Element;

        internal Vocabulary(XElement element)
        {
            Element = element;
        }

        public string Name
        {
            get { return (string)Element.Attribute("name"); }
        }

        public VocabularyInfo CurrentVersion
        {
            get { return FileRuleStore.VocabularyInfoOf(Element); }
        }
    }

    public class RuleSet
    {
        internal readonly XElement Element;

        internal RuleSet(XElement element)
        {
            Element = element;
        }
    }

    public class FileRuleStore : RuleStore
    {
        private static readonly XNamespace Brl = "http://schemas.microsoft.com/businessruleslanguage/2002";
        private readonly string path;
        private readonly XDocument document;

        // A missing file is an empty store; it is written at the first change.
        public FileRuleStore(string path)
        {
            this.path = path;
            document = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement(Brl + "brl"));
        }

        private static T InfoOf<T>(XElement item, Func<string, int, int, T> create) where T : VersionInfo
        {
            XElement version = item.Element(Brl + "version");
            T info = create((string)item.Attribute("name"), (int)version.Attribute("major"), (int)version.Attribute("minor"));
            info.Published = (bool?)item.Attribute("published") == true;
            return info;
        }

        internal static VocabularyInfo VocabularyInfoOf(XElement item)
        {
            return InfoOf(item, (name, major, minor) => new VocabularyInfo(name, major, minor));
        }

        private static RuleSetInfo RuleSetInfoOf(XElement item)
        {
            return InfoOf(item, (name, major, minor) => new RuleSetInfo(name, major, minor));
        }

        private IEnumerable<XElement> Items(string kind)
        {
            return document.Root.Elements(Brl + kind);
        }

        private XElement Find(string kind, VersionInfo info)
        {
            return Items(kind).FirstOrDefault(item =>
            {
                XElement version = item.Element(Brl + "version");
                return (string)item.Attribute("name") == info.Name && (int)version.Attribute("major") == info.MajorRevision && (int)version.Attribute("minor") == info.MinorRevision;
            });
        }

        private XElement Existing(string kind, VersionInfo info)
        {
            XElement item = Find(kind, info);
            if (item == null)
                throw new InvalidOperationException(kind + " " + info.Name + " " + info.MajorRevision + "." + info.MinorRevision + " is not in the rule store");
            return item;
        }

        // The versions of the given kind that hold a vocabularylink to the vocabulary version.
        private IEnumerable<XElement> Dependents(string kind, VocabularyInfo vocabularyInfo)
        {
            XElement vocabulary = Find("vocabulary", vocabularyInfo);
            if (vocabulary == null)
                return Enumerable.Empty<XElement>();
            string id = (string)vocabulary.Element(Brl + "version").Attribute("id");
            return Items(kind).Where(item => item != vocabulary && item.Descendants(Brl + "vocabularylink").Any(link => (string)link.Attribute("uri") == id)).ToList();
        }

        private void Add(string kind, VersionInfo info, XElement item, bool publish)
        {
            if (Find(kind, info) != null)
                throw new InvalidOperationException(kind + " " + info.Name + " " + info.MajorRevision + "." + info.MinorRevision + " is already in the rule store");
            XElement copy = new XElement(item);
            copy.SetAttributeValue("published", publish ? "true" : null);
            copy.SetAttributeValue("deployed", null);
            document.Root.Add(copy);
            document.Save(path);
        }

        public override VocabularyInfoCollection GetVocabularies(Filter filter)
        {
            VocabularyInfoCollection infos = new VocabularyInfoCollection();
            infos.AddRange(Items("vocabulary").Select(VocabularyInfoOf));
            return infos;
        }

        public override VocabularyInfoCollection GetVocabularies(string name, Filter filter)
        {
            VocabularyInfoCollection infos = new VocabularyInfoCollection();
            // Matching here is by exact, case-sensitive name over all stored versions; the filter
            // is ignored as well.
            infos.AddRange(GetVocabularies(filter).Where(info => info.Name == name));
            return infos;
        }

        public override Vocabulary GetVocabulary(VocabularyInfo vocabularyInfo)
        {
            XElement item = Find("vocabulary", vocabularyInfo);
            return item == null ? null : new Vocabulary(item);
        }

        public override void Add(Vocabulary vocabulary)
        {
            Add(vocabulary, false);
        }

        public override void Add(Vocabulary vocabulary, bool publish)
        {
            Add("vocabulary", vocabulary.CurrentVersion, vocabulary.Element, publish);
        }

        // A vocabulary version that another version still references stays.
        public override void Remove(Vocabulary vocabulary)
        {
            XElement item = Existing("vocabulary", vocabulary.CurrentVersion);
            if (Dependents("vocabulary", vocabulary.CurrentVersion).Any() || Dependents("ruleset", vocabulary.CurrentVersion).Any())
                throw new InvalidOperationException("vocabulary " + vocabulary.Name + " is referenced by another version");
            item.Remove();
            document.Save(path);
        }

        public override RuleSetInfoCollection GetRuleSets(Filter filter)
        {
            RuleSetInfoCollection infos = new RuleSetInfoCollection();
            infos.AddRange(Items("ruleset").Select(RuleSetInfoOf));
            return infos;
        }

        public override RuleSet GetRuleSet(RuleSetInfo ruleSetInfo)
        {
            XElement item = Find("ruleset", ruleSetInfo);
            return item == null ? null : new RuleSet(item);
        }

        public override void Add(RuleSet ruleSet, bool publish)
        {
            Add("ruleset", RuleSetInfoOf(ruleSet.Element), ruleSet.Element, publish);
        }

        public override void Remove(RuleSet ruleSet)
        {
            Remove(RuleSetInfoOf(ruleSet.Element));
        }

        // A deployed rule-set version stays until it is undeployed.
        public override void Remove(RuleSetInfo ruleSetInfo)
        {
            XElement item = Existing("ruleset", ruleSetInfo);
            if (IsDeployed(ruleSetInfo))
                throw new InvalidOperationException("ruleset " + ruleSetInfo.Name + " is deployed");
            item.Remove();
            document.Save(path);
        }

        public override RuleSetInfoCollection GetDependentRuleSets(VocabularyInfo vocabularyInfo)
        {
            RuleSetInfoCollection infos = new RuleSetInfoCollection();
            infos.AddRange(Dependents("ruleset", vocabularyInfo).Select(RuleSetInfoOf));
            return infos;
        }

        public override VocabularyInfoCollection GetDependentVocabularies(VocabularyInfo vocabularyInfo)
        {
            VocabularyInfoCollection infos = new VocabularyInfoCollection();
            infos.AddRange(Dependents("vocabulary", vocabularyInfo).Select(VocabularyInfoOf));
            return infos;
        }

        internal bool IsDeployed(RuleSetInfo ruleSetInfo)
        {
            XElement item = Find("ruleset", ruleSetInfo);
            return item != null && (bool?)item.Attribute("deployed") == true;
        }

        // Only a published version that is in the store can be deployed.
        internal void SetDeployed(RuleSetInfo ruleSetInfo, bool deployed)
        {
            XElement item = Existing("ruleset", ruleSetInfo);
            if (deployed && (bool?)item.Attribute("published") != true)
                throw new InvalidOperationException("ruleset " + ruleSetInfo.Name + " is not published");
            item.SetAttributeValue("deployed", deployed ? "true" : null);
            document.Save(path);
        }
    }
}

namespace Microsoft.BizTalk.RuleEngineExtensions
{
    public class RuleSetDeploymentDriver
    {
        private readonly FileRuleStore store = new FileRuleStore(Environment.GetEnvironmentVariable("RULEENGINE_STORE") ?? "RuleEngineStore.xml");

        public RuleStore GetRuleStore()
        {
            return store;
        }

        public bool IsRuleSetDeployed(RuleSetInfo ruleSetInfo)
        {
            return store.IsDeployed(ruleSetInfo);
        }

        public void Deploy(RuleSetInfo ruleSetInfo)
        {
            store.SetDeployed(ruleSetInfo, true);
        }

        public void Undeploy(RuleSetInfo ruleSetInfo)
        {
            store.SetDeployed(ruleSetInfo, false);
        }
    }
}
