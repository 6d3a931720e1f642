/*
 * Copies rule engine vocabularies in either direction between an XML file store and the rule store
 * reached through RuleSetDeploymentDriver. Main hands the raw process arguments to CmdLineParser,
 * which fills a CmdLineInput. ProcessInput validates that input and picks an import or export
 * overload by which of major version, vocabulary name or file name is set. Exports delete the
 * target file and copy matching vocabularies into a FileRuleStore; imports read matching
 * vocabularies from the file and pass each to DeployVocab. When republishing an existing version,
 * DeployVocab removes the rule sets and vocabularies that depend on it, re-adds it, then re-adds
 * those dependants with their earlier published flags.
 */
namespace BTSVocabularyUtilities
{
    using Microsoft.BizTalk.RuleEngineExtensions;
    using Microsoft.RuleEngine;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Custom Business Rules Engine utility to import and export rule engine vocabularies
    /// </summary>
    /// <remarks>
    /// Can be used to assist in build and deploy processes for managed rule engine vocabularies
    /// </remarks>
    class BTSVocabUtil
    {
        /// <summary>
        /// Passes Environment.GetCommandLineArgs rather than args, so element 0 is the program
        /// path; the parser relies on this when it treats a length of 1 as no options given.
        /// </summary>
        static void Main(string[] args)
        {
            ProcessInput(CmdLineParser.GetInput(Environment.GetCommandLineArgs()));
        }

        /// <summary>
        /// Runs in two stages with different error output: validation failures print the message
        /// plus usage help, while errors during import or export print the full exception. Both
        /// exit with code 1, so nothing after either catch runs.
        /// </summary>
        private static void ProcessInput(CmdLineInput input)
        {
            try
            {
                ValidateInput(input);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + "\r\n\r\n");
                CmdLineOutput.PrintStandardHelp();
                Environment.Exit(1);
            }

            try
            {
                // Overload choice is by precedence, not by combination: a major version wins even
                // without a vocabulary name or minor version, then a vocabulary name, then the
                // file name alone, which validation has already made non-empty. For example,
                // -VocabularyName:Sales -MinorVersion:2 with no major version imports every
                // version of Sales.
                if (input.Operation == UtilOperation.Import)
                {
                    if (!string.IsNullOrEmpty(input.MajorVersion))
                        ImportVocabulary(input.FileName, input.VocabName, input.MajorVersion, input.MinorVersion, input.Publish);
                    else if (!string.IsNullOrEmpty(input.VocabName))
                        ImportVocabulary(input.FileName, input.VocabName, input.Publish);
                    else if (!string.IsNullOrEmpty(input.FileName))
                        ImportVocabulary(input.FileName, input.Publish);
                }
                // Export uses the same precedence; a major version without a minor version leaves
                // MinorVersion null, which never equals a revision string, so no vocabulary is
                // added to the file.
                if (input.Operation == UtilOperation.Export)
                {
                    if (!string.IsNullOrEmpty(input.MajorVersion))
                        ExportVocabulary(input.VocabName, input.MajorVersion, input.MinorVersion, input.FileName);
                    else if (!string.IsNullOrEmpty(input.VocabName))
                        ExportVocabulary(input.VocabName, input.FileName);
                    else if (!string.IsNullOrEmpty(input.FileName))
                        ExportVocabulary(input.FileName);
                }
            }
            catch (Exception ex)
            {
                // Like validation failures, the process ends with exit code 1.
                Console.WriteLine("Error executing BTSVocabDeploy.exe: Error encountered:\r\n" + ex.ToString());
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Throws plain exceptions whose messages ProcessInput prints; Operation is still Invalid
        /// when neither -Import nor -Export was parsed.
        /// </summary>
        private static void ValidateInput(CmdLineInput input)
        {
            if (input.Operation == UtilOperation.Invalid)
                throw new Exception("Invalid Operation Defined");
            if (string.IsNullOrEmpty(input.FileName))
                throw new Exception("No file name specified");

            if (input.Operation == UtilOperation.Import)
            {
                if (!File.Exists(input.FileName))
                    throw new Exception("Invalid file name specified: " + input.FileName);
            }
            if (input.Operation == UtilOperation.Export)
            {
                // Only a name containing a backslash has its directory checked, so a bare file
                // name, relative to the current directory, passes without a directory check.
                if (input.FileName.Contains(@"\"))
                {
                    if (!Directory.Exists(Path.GetDirectoryName(input.FileName)))
                        throw new Exception("Path specified does not exist for export: " + Path.GetDirectoryName(input.FileName));
                }
            }
        }


        /// <summary>
        /// Export all vocabularies to a file
        /// </summary>
        /// <param name="fileName"></param>
        private static void ExportVocabulary(string fileName)
        {
            // Any earlier file at this path is deleted before the FileRuleStore opens it, so
            // earlier content is not carried into this export.
            if (File.Exists(fileName))
                File.Delete(fileName);
            RuleStore fileStore = new FileRuleStore(fileName);
            RuleSetDeploymentDriver driver = new RuleSetDeploymentDriver();
            RuleStore driverStore = driver.GetRuleStore();

            // Every vocabulary in the rule store, at every version and published state, is copied
            // except those excluded by name below.
            VocabularyInfoCollection driverVocabs = driverStore.GetVocabularies(RuleStore.Filter.All);
            foreach (VocabularyInfo vInfo in driverVocabs)
            {
                // The comparison is exact and case-sensitive, so only vocabularies named exactly
                // as one of these four are left out.
                if (vInfo.Name != "Common Values" && 
                    vInfo.Name != "Common Sets" &&
                    vInfo.Name != "Predicates" &&
                    vInfo.Name != "Functions")
                {
                    Vocabulary vocab = driverStore.GetVocabulary(vInfo);
                    fileStore.Add(vocab);
                }
            }
        }


        /// <summary>
        /// Export a named vocabulary to a file
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fileName"></param>
        private static void ExportVocabulary(string name, string fileName)
        {
            if (File.Exists(fileName))
                File.Delete(fileName);
            RuleStore fileStore = new FileRuleStore(fileName);
            RuleSetDeploymentDriver driver = new RuleSetDeploymentDriver();
            RuleStore driverStore = driver.GetRuleStore();

            // Keeps only entries whose name matches exactly, so every stored version of that
            // vocabulary is written to the file.
            VocabularyInfoCollection driverVocabs = driverStore.GetVocabularies(name, RuleStore.Filter.All);
            foreach (VocabularyInfo vInfo in driverVocabs)
            {
                if (vInfo.Name == name)
                {
                    Vocabulary vocab = driverStore.GetVocabulary(vInfo);
                    fileStore.Add(vocab);
                }
            }
        }


        /// <summary>
        /// Export a named vocabulary and specific revision to a file
        /// </summary>
        /// <param name="name"></param>
        /// <param name="majorRevision"></param>
        /// <param name="minorRevision"></param>
        /// <param name="fileName"></param>
        private static void ExportVocabulary(string name, string majorRevision, string minorRevision, string fileName)
        {
            if (File.Exists(fileName))
                File.Delete(fileName);

            RuleStore fileStore = new FileRuleStore(fileName);
            RuleSetDeploymentDriver driver = new RuleSetDeploymentDriver();
            RuleStore driverStore = driver.GetRuleStore();

            VocabularyInfoCollection driverVocabs = driverStore.GetVocabularies(name, RuleStore.Filter.All);
            foreach (VocabularyInfo vInfo in driverVocabs)
            {
                if (name == vInfo.Name)
                {
                    // Versions are compared as text against the revisions' ToString output, so
                    // "01" does not match revision 1, unlike the import path, which parses
                    // integers.
                    if (majorRevision == vInfo.MajorRevision.ToString())
                    {
                        if (minorRevision == vInfo.MinorRevision.ToString())
                        {
                            Vocabulary vocab = driverStore.GetVocabulary(vInfo);
                            fileStore.Add(vocab);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Import all vocabularies from file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="publish"></param>
        private static void ImportVocabulary(string fileName, bool publish)
        {
            // Reads every vocabulary held in the file and deploys each in turn; since DeployVocab
            // rethrows, a failure stops the loop and later vocabularies are not deployed.
            RuleStore fileStore = new FileRuleStore(fileName);
            VocabularyInfoCollection fileVocabs = fileStore.GetVocabularies(RuleStore.Filter.All);

            foreach (VocabularyInfo vInfo in fileVocabs)
            {
                Vocabulary vocab = fileStore.GetVocabulary(vInfo);
                DeployVocab(vocab, publish);
            }
        }


        /// <summary>
        /// Import a named vocabulary from file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="vocabName"></param>
        /// <param name="publish"></param>
        private static void ImportVocabulary(string fileName, string vocabName, bool publish)
        {
            RuleStore fileStore = new FileRuleStore(fileName);
            // Every version of the named vocabulary found in the file is deployed, one DeployVocab
            // call each.
            VocabularyInfoCollection fileVocabs = fileStore.GetVocabularies(vocabName, RuleStore.Filter.All);

            foreach (VocabularyInfo vInfo in fileVocabs)
            {
                Vocabulary vocab = fileStore.GetVocabulary(vInfo);
                DeployVocab(vocab, publish);
            }
        }


        /// <summary>
        /// Import a named vocabulary of a specific version from file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="vocabName"></param>
        /// <param name="majorVersion"></param>
        /// <param name="minorVersion"></param>
        /// <param name="publish"></param>
        private static void ImportVocabulary(string fileName, string vocabName, string majorVersion, string minorVersion, bool publish)
        {
            int major;
            int minor;
            // Both numbers must parse before the file is opened; a missing minor version is null
            // and fails TryParse, so the exception reaches ProcessInput and the process exits with
            // code 1.
            if (!(int.TryParse(majorVersion, out major) && int.TryParse(minorVersion, out minor)))
                throw new Exception("Invalid Version Information Specified. Unable to continue");

            RuleStore fileStore = new FileRuleStore(fileName);
            VocabularyInfoCollection fileVocabs = fileStore.GetVocabularies(vocabName, RuleStore.Filter.All);

            foreach (VocabularyInfo vInfo in fileVocabs)
            {
                // Matches on integers, so -MajorVersion:01 selects revision 1.
                if (vInfo.MajorRevision == major && vInfo.MinorRevision == minor)
                {
                    Vocabulary vocab = fileStore.GetVocabulary(vInfo);
                    DeployVocab(vocab, publish);
                }
            }
        }


        /// <summary>
        /// Deploys a vocabulary to the rule store
        /// </summary>
        /// <param name="vocab"></param>
        /// <param name="publish"></param>
        private static void DeployVocab(Vocabulary vocab, bool publish)
        {
            // Each call opens its own store through a new driver; a vocabulary is identified there
            // by its name plus its current major and minor revision.
            RuleSetDeploymentDriver driver = new RuleSetDeploymentDriver();
            RuleStore driverStore = driver.GetRuleStore();

            try
            {
                // Existence is checked for this name and current version only, so other versions
                // of the same vocabulary do not count.
                bool vocabExists = IsVocabularyDeployed(vocab, driverStore);
                // This starts as true and only becomes false when an existing version was found
                // unpublished. The vocabulary is added as published only with -Publish as well;
                // without it, a new vocabulary is deployed only.
                bool vocabIsPublished = true;
                List<RuleSetAndInfo> dependantRuleSets = new List<RuleSetAndInfo>();
                List<VocabularySetAndInfo> dependantVocabs = new List<VocabularySetAndInfo>();

                // Three outcomes: if not present, the vocabulary is added; if present and publish
                // was requested, it is removed with its dependants and re-added; if present
                // without publish, the store is left untouched and only the warning below is
                // printed.
                if (vocabExists)
                {
                    if (publish)
                    {
                        // The published flag and the dependants are captured before anything is
                        // removed, because they are needed to restore state afterwards.
                        vocabIsPublished = IsVocabularyPublished(vocab, driverStore);
                        dependantRuleSets = GetDependantRuleSets(vocab, driverStore);
                        dependantVocabs = GetDependantVocabularies(vocab, driverStore);

                        //Remove dependencies before removing vocabulary
                        if (dependantRuleSets.Count > 0)
                        {
                            // Removal runs rule sets, then dependent vocabularies, then the target
                            // itself; the re-add further down runs in the opposite order.
                            foreach (RuleSetAndInfo r in dependantRuleSets)
                                driverStore.Remove(r.Rule);
                        }
                        if (dependantVocabs.Count > 0)
                        {
                            foreach (VocabularySetAndInfo v in dependantVocabs)
                                driverStore.Remove(v.Vocab);
                        }
                        driverStore.Remove(vocab);
                        // Clearing the flag sends the vocabulary down the add path below, as if it
                        // had never been deployed.
                        vocabExists = false;
                    }
                }

                // Reached only when the vocabulary exists and publish was not requested.
                if (vocabExists)
                {
                    Console.WriteLine("Warning: Vocabulary \"" + vocab.Name + "\" Version: " + vocab.CurrentVersion.MajorRevision
                                        + "." + vocab.CurrentVersion.MinorRevision + " is already published");
                }

                // Worked case: version 1.0 exists unpublished and -Publish:True is given, so
                // vocabIsPublished becomes false, the vocabulary is re-added with false, stays
                // unpublished, and the warning below is printed. Had it been published, it would
                // be re-added as published.
                if (!vocabExists)
                {
                    //Add vocabulary and set published state during import
                    driverStore.Add(vocab, publish && vocabIsPublished);

                    //Add any dependencies - must be added after vocabulary
                    if (dependantVocabs.Count > 0)
                    {
                        // Each dependant goes back with the Published flag read from its info
                        // before removal, restoring its earlier state; on a first deployment these
                        // lists are empty and the loops do nothing.
                        foreach (VocabularySetAndInfo v in dependantVocabs)
                            driverStore.Add(v.Vocab, v.VocabInfo.Published);
                    }
                    if (dependantRuleSets.Count > 0)
                    {
                        foreach (RuleSetAndInfo r in dependantRuleSets)
                            driverStore.Add(r.Rule, r.RuleInfo.Published);
                    }
                }
                if (!vocabIsPublished)
                {
                    Console.WriteLine("Warning: Existing Vocabulary \"" + vocab.Name + "\" Version: " + vocab.CurrentVersion.MajorRevision
                                        + "." + vocab.CurrentVersion.MinorRevision + " was not published. \r\nVocabulary has been replaced but not published");
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: Unable to publish Vocabulary: " + vocab.Name + "\"r\nException - " + ex.ToString());
                // Rethrowing lets ProcessInput print the exception and exit with code 1 after this
                // vocabulary-specific message.
                throw;
            }
        }

        #region Dependency Methods

        /// <summary>
        /// Retrieves the list of dependent rule sets for the given vocabulary
        /// </summary>
        /// <param name="v"></param>
        /// <param name="rs"></param>
        /// <returns></returns>
        private static List<RuleSetAndInfo> GetDependantRuleSets(Vocabulary v, RuleStore rs)
        {
            List<RuleSetAndInfo> dependants = new List<RuleSetAndInfo>();
            // The lookup key is rebuilt from the name and current version, so only dependants of
            // that exact version are returned.
            RuleSetInfoCollection rsic = rs.GetDependentRuleSets(new VocabularyInfo(v.Name, v.CurrentVersion.MajorRevision, v.CurrentVersion.MinorRevision));
            foreach (RuleSetInfo r in rsic)
            {
                RuleSetAndInfo ri = new RuleSetAndInfo();
                // Each rule set is fetched in full and kept with its info, whose Published flag
                // DeployVocab uses when it adds the rule set back.
                ri.Rule = rs.GetRuleSet(r);
                ri.RuleInfo = r;
                dependants.Add(ri);
            }
            return dependants;
        }
        
        
        /// <summary>
        /// Retrieves the list of dependent vocabularies for the given vocabulary
        /// </summary>
        /// <param name="v"></param>
        /// <param name="rs"></param>
        /// <returns></returns>
        private static List<VocabularySetAndInfo> GetDependantVocabularies(Vocabulary v, RuleStore rs)
        {
            List<VocabularySetAndInfo> dependants = new List<VocabularySetAndInfo>();
            VocabularyInfoCollection viC = rs.GetDependentVocabularies(new VocabularyInfo(v.Name, v.CurrentVersion.MajorRevision, v.CurrentVersion.MinorRevision));
            foreach (VocabularyInfo vInfo in viC)
            {
                VocabularySetAndInfo vi = new VocabularySetAndInfo();
                vi.VocabInfo = vInfo;
                // The full vocabulary is fetched here because after removal it exists only in this
                // list until DeployVocab adds it back.
                vi.Vocab = rs.GetVocabulary(vInfo);
                dependants.Add(vi);
            }
            return dependants;
        }


        /// <summary>
        /// Checks for the existence of the vocabulary version in the rule store
        /// </summary>
        /// <param name="v"></param>
        /// <param name="rs"></param>
        /// <returns></returns>
        private static bool IsVocabularyDeployed(Vocabulary v, RuleStore rs)
        {
            bool retVal = false;
            VocabularyInfo vInfo = new VocabularyInfo(v.Name, v.CurrentVersion.MajorRevision, v.CurrentVersion.MinorRevision);
            // A null result is treated as not deployed; any other result means this name and
            // version is in the store.
            Vocabulary vocab = rs.GetVocabulary(vInfo);
            if (vocab != null)
                retVal = true;
            return retVal;
        }


        /// <summary>
        /// Checks to see if the vocabulary is published
        /// </summary>
        /// <param name="v"></param>
        /// <param name="rs"></param>
        /// <returns></returns>
        private static bool IsVocabularyPublished(Vocabulary v, RuleStore rs)
        {
            bool retVal = false;
            // The published flag is read from VocabularyInfo, so the method scans every info for a
            // matching name and version; with no match it returns false.
            VocabularyInfoCollection vInfoC = rs.GetVocabularies(RuleStore.Filter.All);
            foreach (VocabularyInfo vInfo in vInfoC)
            {
                if (vInfo.Name == v.Name && vInfo.MajorRevision == v.CurrentVersion.MajorRevision && vInfo.MinorRevision == v.CurrentVersion.MinorRevision)
                {
                    retVal = vInfo.Published;
                    break;
                }
            }
            return retVal;
        }
        #endregion
    }

    /// <summary>
    /// Pairs a rule set with its info so the rule set's published state is still known after it has
    /// been removed from the store and must be added back.
    /// </summary>
    class RuleSetAndInfo
    {
        private RuleSet rule;
        public RuleSet Rule
        {
            get { return rule; }
            set { rule = value; }
        }

        private RuleSetInfo ruleInfo;
        public RuleSetInfo RuleInfo
        {
            get { return ruleInfo; }
            set { ruleInfo = value; }
        }
    }

    class CmdLineParser
    {
        /// <summary>
        /// Walks every argument, including the program path at index 0, splitting each on ':' and
        /// matching the first part case-insensitively; unrecognised parts are ignored, and a
        /// repeated name or version option replaces the earlier value. Any exception, such as
        /// -FileName given with no colon so that arg[1] does not exist, prints usage and exits with
        /// code 1.
        /// </summary>
        public static CmdLineInput GetInput(string[] args)
        {
            CmdLineInput input = new CmdLineInput();

            try
            {
                // Only the program path is present, so no options were given; the exception exists
                // only to reach the usage message in the catch.
                if (args.Length == 1)
                    throw new ArgumentNullException();

                for (int i = 0; i < args.Length; i++)
                {
                    string inputArg = args[i];
                    string[] arg = inputArg.Split(':');

                    switch (arg[0].ToUpper())
                    {
                        case "-I":
                        case "-IMPORT":
                            input.Operation = UtilOperation.Import;
                            break;
                        case "-E":
                        case "-EXPORT":
                            input.Operation = UtilOperation.Export;
                            break;
                        case "-P"://Publish
                        case "-PUBLISH":
                            // The copy starts at the current argument so GetArgValue can look
                            // ahead for a value written as a separate argument. i is not advanced,
                            // so that value argument is visited again later and ignored because it
                            // matches no case.
                            string[] newArgsPublish = new string[args.Length - i];
                            Array.Copy(args, i, newArgsPublish, 0, args.Length - i);
                            string publTmp = GetArgValue(arg, newArgsPublish).ToUpper();
                            // Only TRUE or FALSE, in any letter case, changes Publish; any other
                            // value, or none, leaves it as it was, which is false by default.
                            if ("TRUE" == publTmp)
                                input.Publish = true;
                            if ("FALSE" == publTmp)
                                input.Publish = false;
                            break;
                        case "-F"://Filename
                        case "-FILENAME":
                            //rejoin paths that contain colons
                            if (!string.IsNullOrEmpty(arg[1]))
                            {
                                if (arg.Length == 2)
                                    input.FileName = arg[1];
                                // Example: -FileName:C:\Files\V.xml splits into -FileName, C and
                                // \Files\V.xml; the loop builds C:\Files\V.xml: and the trim
                                // removes the trailing colon. Trim also strips leading colons, and
                                // the loop appends to any FileName already set.
                                if (arg.Length > 2)
                                {
                                    for (int j = 1; j < arg.Length; j++)
                                        input.FileName = input.FileName + arg[j] + ":";

                                    input.FileName = input.FileName.Trim(':');
                                }
                            }

                            // With -FileName: and nothing after the colon, the next argument is
                            // taken as the path unless it starts with a dash, as in -FileName:
                            // C:\x.xml written with a space.
                            if (string.IsNullOrEmpty(arg[1]))
                            {
                                // i is advanced to consume the path argument; if that argument is
                                // an option instead, the decrement below hands it back so the loop
                                // still processes it.
                                i++;
                                if (i < args.Length && !args[i].StartsWith("-"))
                                    input.FileName += args[i].Trim();
                                //Required to avoid eating operators
                                if (i < args.Length && args[i].StartsWith("-"))
                                    i--;
                            }
                            break;
                        case "-V":
                        case "-VOCABULARYNAME":
                            // Same look-ahead as -Publish; the value is stored as found, apart
                            // from trimming.
                            string[] newArgsVocabName = new string[args.Length - i];
                            Array.Copy(args, i, newArgsVocabName, 0, args.Length - i);
                            input.VocabName = GetArgValue(arg, newArgsVocabName);
                            break;
                        // Major and minor versions are kept as strings here; import parses them to
                        // integers, while export compares them as text.
                        case "-MAJOR":
                        case "-MAJORVERSION":
                            string[] newArgsMajorVersion = new string[args.Length - i];
                            Array.Copy(args, i, newArgsMajorVersion, 0, args.Length - i);
                            input.MajorVersion = GetArgValue(arg, newArgsMajorVersion);
                            break;
                        case "-MINOR":
                        case "-MINORVERSION":
                            string[] newArgsMinorVersion = new string[args.Length - i];
                            Array.Copy(args, i, newArgsMinorVersion, 0, args.Length - i);
                            input.MinorVersion = GetArgValue(arg, newArgsMinorVersion);
                            break;
                    }
                }
            }
            catch
            {
                CmdLineOutput.PrintStandardHelp();
                Environment.Exit(1);
            }
            return input;
        }

        /// <summary>
        /// Returns the trimmed text after the first colon when present; otherwise the first
        /// argument in the copied tail that does not start with a dash, skipping any options in
        /// between, or an empty string if there is none. Example: for -VocabularyName: -Export
        /// Sales the value is Sales. A value with its own colon, as in -VocabularyName:A:B, yields
        /// only A.
        /// </summary>
        private static string GetArgValue(string[] arg, string[] args)
        {
            string retVal = string.Empty;
            if (!string.IsNullOrEmpty(arg[1]))
                retVal = arg[1].Trim();
            if (string.IsNullOrEmpty(arg[1]))
            {
                for (int n = 0; n < args.Length; n++)
                {
                    if (n < args.Length && !args[n].StartsWith("-"))
                    {
                        retVal = args[n].Trim();
                        break;
                    }
                }
            }
            return retVal;
        }

    }

    /// <summary>
    /// Holds the parsed options. Unset fields keep their defaults, so Operation is Invalid, the
    /// strings are null and Publish is false; ProcessInput treats null or empty strings as not
    /// given.
    /// </summary>
    class CmdLineInput
    {
        private UtilOperation operation;
        public UtilOperation Operation
        {
            get { return operation; }
            set { operation = value; }
        }

        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private string vocabName;
        public string VocabName
        {
            get { return vocabName; }
            set { vocabName = value; }
        }

        private string majorVersion;
        public string MajorVersion
        {
            get { return majorVersion; }
            set { majorVersion = value; }
        }

        private string minorVersion;
        public string MinorVersion
        {
            get { return minorVersion; }
            set { minorVersion = value; }
        }

        private bool publish;
        public bool Publish
        {
            get { return publish; }
            set { publish = value; }
        }
    }

    /// <summary>
    /// Created only by GetDependantVocabularies, for vocabularies that depend on the one being
    /// republished.
    /// </summary>
    class VocabularySetAndInfo
    {
        //Contains a vocabulary and the associated vocab info 
        //to preserve published state of vocab
        private Vocabulary vocab;
        public Vocabulary Vocab
        {
            get { return vocab; }
            set { vocab = value; }
        }
        private VocabularyInfo vocabInfo;
        public VocabularyInfo VocabInfo
        {
            get { return vocabInfo; }
            set { vocabInfo = value; }
        }
    }


    /// <summary>
    /// Writes the usage text in one console write; the parser and ProcessInput both call it just
    /// before exiting with code 1.
    /// </summary>
    class CmdLineOutput
    {
        //Output the standard usage information
        public static void PrintStandardHelp()
        {
            StringBuilder outstr = new StringBuilder("BizTalk Vocabulary Publisher Utility Version 1.0\r\n");
            outstr.Append("2007. All Rights Reserved\r\n\r\n");
            outstr.Append("Usage: " + "BTSVocabDeploy.exe " + "-Import|-Export -FileName: [-Publish:] [-VocabularyName:] [-MajorVersion:] [-MinorVersion:]\r\n\r\n");
            outstr.Append("-Import | -Export - Required. Direction Vocabulary is moved\r\n");
            outstr.Append("-FileName:        - Required. Full path and name of file to import or export\r\n");
            outstr.Append("-Publish:         - Optional. True or False. Published or Deployed Only\r\n");
            outstr.Append("-VocabularyName:  - Optional. Operation performed on named vocabulary only\r\n");
            outstr.Append("-MajorVersion:    - Optional. Operation performed on vocabulary and version only\r\n");
            outstr.Append("-MinorVersion:    - Optional. Operation performed on vocabulary and version only\r\n\r\n");
            outstr.Append("Example:\r\n");
            outstr.Append("Import a vocabulary file and publish to the rule store\r\n");
            outstr.Append("BTSVocabDeploy.exe -Import -FileName:\"C:\\SolutionFiles\\Vocabulary.xml\" -Publish:True \r\n\r\n");
            outstr.Append("Import a named vocabulary from a file and publish to the rule store\r\n");
            outstr.Append("BTSVocabDeploy.exe -Import -FileName:\"C:\\SolutionFiles\\Vocabulary.xml\" -Publish:True -VocabularyName:Vocabulary\r\n\r\n");
            outstr.Append("Import a specific name and version of a vocabulary from a file\r\n");
            outstr.Append("BTSVocabDeploy.exe -Import -FileName:\"C:\\SolutionFiles\\Vocabulary.xml\" -Publish:True -VocabularyName:Vocabulary -MajorVersion:1 -MinorVersion:5\r\n\r\n");
            outstr.Append("Export a vocabulary file\r\n");
            outstr.Append("BTSVocabDeploy.exe -Export -FileName:\"C:\\SolutionFiles\\Vocabulary.xml\"\r\n\r\n");
            outstr.Append("Export a named vocabulary to a file\r\n");
            outstr.Append("BTSVocabDeploy.exe -Export -FileName:\"C:\\SolutionFiles\\Vocabulary.xml\"-VocabularyName:Vocabulary\r\n\r\n");
            outstr.Append("Export a specific name and version vocabulary to a file\r\n");
            outstr.Append("BTSVocabDeploy.exe -Export -FileName:\"C:\\SolutionFiles\\Vocabulary.xml\" -VocabularyName:Vocabulary -MajorVersion:1 -MinorVersion:5\r\n\r\n");
            Console.WriteLine(outstr.ToString());
        }
    }

    /// <summary>
    /// Invalid comes first, so it has value 0 and is what a new CmdLineInput holds until -Import or
    /// -Export is parsed; a command naming both keeps whichever comes last.
    /// </summary>
    enum UtilOperation
    {
        Invalid,
        Import,
        Export
    }
}
