/*
 * Runs the BTSVocabDeploy program as a separate process against a file rule store in a new folder,
 * and checks what it imports, exports, publishes and rejects. Rule files are written into that
 * folder, and the store is read back with FileRuleStore. Exported vocabularies are compared as
 * unformatted XML strings in document order. One test seeds the store directly before running the
 * program, so it can check a published vocabulary that other items depend on.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.RuleEngine;
using Xunit;

namespace Tests
{
    public class VocabularyDeployTests
    {
        const string Brl = "http://schemas.microsoft.com/businessruleslanguage/2002";
        /// <summary>
        /// B's vocabularylink uri carries this id, so B depends on A.
        /// </summary>
        const string IdA = "a0000000-0000-0000-0000-000000000001";
        readonly string folder = ProgramRunner.NewFolder();

        /// <summary>
        /// Every version is major 1. The description defaults to "first", so a later copy marked
        /// "second" shows which one the store kept.
        /// </summary>
        static string Vocabulary(string name, int minor, string id, string linkTo = null, string description = "first")
        {
            return "<vocabulary name='" + name + "'><version id='" + id + "' major='1' minor='" + minor + "' description='" + description + "'>" +
                (linkTo == null ? "" : "<vocabularylink uri='" + linkTo + "' element='e1'/>") + "<vocabularydefinition name='" + name + "Term'/></version></vocabulary>";
        }

        static readonly string A = Vocabulary("A", 0, IdA);
        static readonly string B = Vocabulary("B", 0, "b0000000-0000-0000-0000-000000000001", IdA);

        string RuleFile(string fileName, params string[] items)
        {
            File.WriteAllText(Path.Combine(folder, fileName), "<brl xmlns='" + Brl + "'>" + string.Concat(items) + "</brl>");
            return fileName;
        }

        (int ExitCode, string Output) Deploy(params string[] args)
        {
            return ProgramRunner.Run("BTSVocabDeploy", folder, new Dictionary<string, string> { ["RULEENGINE_STORE"] = Path.Combine(folder, "store.xml") }, args);
        }

        string[] Stored()
        {
            return new FileRuleStore(Path.Combine(folder, "store.xml")).GetVocabularies(RuleStore.Filter.All)
                .Select(v => v.Name + " " + v.MajorRevision + "." + v.MinorRevision + (v.Published ? " published" : "")).ToArray();
        }

        /// <summary>
        /// Element order matters in these comparisons, so an export must list vocabularies in the
        /// same order as its source.
        /// </summary>
        string[] Vocabularies(string fileName)
        {
            return XDocument.Load(Path.Combine(folder, fileName)).Root.Elements().Select(e => e.ToString(SaveOptions.DisableFormatting)).ToArray();
        }

        [Fact]
        public void ImportsEveryVocabularyOfARuleFile()
        {
            // Without -Publish, imported vocabularies are stored unpublished.
            Deploy("-Import", "-FileName:" + RuleFile("rules.xml", A, B));

            Assert.Equal(new[] { "A 1.0", "B 1.0" }, Stored());
        }

        [Fact]
        public void ExportsWhatWasImported()
        {
            Deploy("-Import", "-FileName:" + RuleFile("rules.xml", A, B), "-Publish:True");

            Deploy("-Export", "-FileName:export.xml");

            Assert.Equal(Vocabularies("rules.xml"), Vocabularies("export.xml"));
        }

        [Fact]
        public void SelectsVocabulariesByNameAndVersion()
        {
            string A11 = Vocabulary("A", 1, "a0000000-0000-0000-0000-000000000011");
            string rules = RuleFile("rules.xml", A, A11, B);

            // Name, major and minor together select only A 1.1, and the name alone selects B,
            // which -Publish publishes. The final run without filters imports whatever is still
            // missing.
            Deploy("-Import", "-FileName:" + rules, "-VocabularyName:A", "-MajorVersion:1", "-MinorVersion:1");
            Assert.Equal(new[] { "A 1.1" }, Stored());
            Deploy("-Import", "-FileName:" + rules, "-VocabularyName:B", "-Publish:True");
            Assert.Equal(new[] { "A 1.1", "B 1.0 published" }, Stored());
            Deploy("-Import", "-FileName:" + rules);

            // Export by version returns only A 1.0, and export by name returns both A versions
            // with 1.1 first.
            Deploy("-Export", "-FileName:version.xml", "-VocabularyName:A", "-MajorVersion:1", "-MinorVersion:0");
            Deploy("-Export", "-FileName:name.xml", "-VocabularyName:A");

            Assert.Equal(Vocabularies(RuleFile("expected.xml", A)), Vocabularies("version.xml"));
            // Writing expected.xml again overwrites the first copy, which has already been read.
            Assert.Equal(Vocabularies(RuleFile("expected.xml", A11, A)), Vocabularies("name.xml"));
        }

        [Fact]
        public void ReplacesAPublishedVersionAndRestoresItsDependents()
        {
            // The store is seeded directly: A is published, B is not, and ruleset R is published
            // and links to A's id.
            FileRuleStore source = new FileRuleStore(Path.Combine(folder, RuleFile("old.xml", A, B,
                "<ruleset name='R'><version major='1' minor='0'><vocabularylink uri='" + IdA + "' element='e1'/></version></ruleset>")));
            FileRuleStore store = new FileRuleStore(Path.Combine(folder, "store.xml"));
            store.Add(source.GetVocabulary(new VocabularyInfo("A", 1, 0)), true);
            store.Add(source.GetVocabulary(new VocabularyInfo("B", 1, 0)), false);
            store.Add(source.GetRuleSet(new RuleSetInfo("R", 1, 0)), true);

            // Importing A 1.0 again with -Publish must replace the published copy while R stays
            // published and B stays unpublished.
            Deploy("-Import", "-FileName:" + RuleFile("new.xml", Vocabulary("A", 0, IdA, null, "second")), "-Publish:True");

            Assert.Equal(new[] { "A 1.0 published", "B 1.0" }, Stored().OrderBy(v => v));
            Assert.Contains("description=\"second\"", Vocabularies("store.xml").Single(v => v.Contains("name=\"A\"")));
            Assert.True(new FileRuleStore(Path.Combine(folder, "store.xml")).GetRuleSets(RuleStore.Filter.All).Single().Published);
        }

        [Fact]
        public void WarnsAndKeepsAStoredVersionWithoutPublish()
        {
            Deploy("-Import", "-FileName:" + RuleFile("old.xml", A));

            // Without -Publish an already published version is kept unchanged, and the program
            // only warns.
            var run = Deploy("-Import", "-FileName:" + RuleFile("new.xml", Vocabulary("A", 0, IdA, null, "second")));

            Assert.Contains("Warning: Vocabulary \"A\" Version: 1.0 is already published", run.Output);
            Assert.Contains("description=\"first\"", Vocabularies("store.xml").Single());
        }

        [Fact]
        public void RejectsACallWithoutOperationOrImportFile()
        {
            var noOperation = Deploy("-FileName:" + RuleFile("rules.xml", A));
            var noFile = Deploy("-Import", "-FileName:missing.xml");
            // rules.xml exists from the first call, so this call fails only because a major
            // version is given without a minor version.
            var badVersion = Deploy("-Import", "-FileName:rules.xml", "-MajorVersion:1");

            Assert.Equal(1, noOperation.ExitCode);
            Assert.Contains("Invalid Operation Defined", noOperation.Output);
            Assert.Contains("Usage: BTSVocabDeploy.exe", noOperation.Output);
            Assert.Equal(1, noFile.ExitCode);
            Assert.Contains("Invalid file name specified: missing.xml", noFile.Output);
            Assert.Equal(1, badVersion.ExitCode);
            Assert.Contains("Invalid Version Information Specified", badVersion.Output);
            // None of the rejected calls may create the store.
            Assert.False(File.Exists(Path.Combine(folder, "store.xml")));
        }
    }
}
