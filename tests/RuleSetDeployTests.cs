/*
 * Runs the DeployBusinessRule program as a separate process against a file-backed rule store, then
 * reads that store back through the deployment driver to check publishing and deployment state.
 * The constructor writes a rule file with two rulesets into a new folder, and RULEENGINE_STORE
 * points both the child process and this process at the same store file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.BizTalk.RuleEngineExtensions;
using Microsoft.RuleEngine;
using Xunit;

namespace Tests
{
    public class RuleSetDeployTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own folder, rule file
        /// and store.
        /// </summary>
        readonly string folder = ProgramRunner.NewFolder();

        public RuleSetDeployTests()
        {
            File.WriteAllText(Path.Combine(folder, "rules.xml"), "<brl xmlns='http://schemas.microsoft.com/businessruleslanguage/2002'>" +
                "<ruleset name='Routing'><version major='1' minor='0'><rule name='Large'/></version></ruleset>" +
                "<ruleset name='Eligibility'><version major='2' minor='1'><rule name='Pharmacy'/></version></ruleset></brl>");
        }

        string Store
        {
            get { return Path.Combine(folder, "store.xml"); }
        }

        (int ExitCode, string Output) Deploy(params string[] args)
        {
            // The store path reaches the child process only through this environment entry.
            return ProgramRunner.Run("SelneBex.Utilities.DeployBusinessRule", folder, new Dictionary<string, string> { ["RULEENGINE_STORE"] = Store }, args);
        }

        string[] Deployed()
        {
            // Setting the variable for this process lets the driver open the same store the child
            // process wrote; the setting is process-wide.
            Environment.SetEnvironmentVariable("RULEENGINE_STORE", Store);
            RuleSetDeploymentDriver driver = new RuleSetDeploymentDriver();
            // Each entry reads like "Routing 1.0 published deployed", listed in the store's order.
            return driver.GetRuleStore().GetRuleSets(RuleStore.Filter.All)
                .Select(r => r.Name + " " + r.MajorRevision + "." + r.MinorRevision + (r.Published ? " published" : "") + (driver.IsRuleSetDeployed(r) ? " deployed" : "")).ToArray();
        }

        [Fact]
        public void DeploysEveryRuleSetOfARuleFile()
        {
            var run = Deploy("rules.xml");

            Assert.Contains("Publising & Deploying - Eligibility, 2.1", run.Output);
            Assert.Equal(new[] { "Routing 1.0 published deployed", "Eligibility 2.1 published deployed" }, Deployed());
        }

        [Fact]
        public void RedeploysRuleSetsThatAreDeployed()
        {
            Deploy("rules.xml");

            var run = Deploy("rules.xml");

            // A second run must undeploy, remove and then publish and deploy each ruleset that is
            // already deployed. The end state is the same as after one run.
            Assert.Contains("\tUndeploying - Routing, 1.0", run.Output);
            Assert.Contains("\tRemoving - Routing, 1.0", run.Output);
            Assert.Contains("\tPublising & Deploying - Routing, 1.0", run.Output);
            Assert.Equal(new[] { "Routing 1.0 published deployed", "Eligibility 2.1 published deployed" }, Deployed());
        }

        [Fact]
        public void RejectsAWrongArgumentCount()
        {
            var run = Deploy("rules.xml", "extra.xml");

            Assert.Contains("Invalid Call - SelneBex.Utilities.DeployBusinessRule <rulefile>", run.Output);
            // A wrong argument count must stop the program before it creates the store.
            Assert.False(File.Exists(Store));
        }
    }
}
