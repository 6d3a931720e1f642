using System;
using Microsoft.BizTalk.RuleEngineExtensions;
using Microsoft.RuleEngine;

namespace SelneBex.Utilities.DeployBusinessRule
{
	public class Deploy
	{
		[STAThread]
		public static void Main()
		{
			string[] aArguments = Environment.GetCommandLineArgs();

			// GetCommandLineArgs puts the executable path at index 0, so exactly one user
			// argument, the rule file, gives a length of 2.
			if (aArguments.Length != 2)
			{
				Console.WriteLine("Invalid Call - SelneBex.Utilities.DeployBusinessRule <rulefile>");
			}
			else
			{

				// Load the Rulestore from the File
				RuleStore oRSFromFileStore = new FileRuleStore(aArguments[1]);
				RuleSetDeploymentDriver oDeploy = new RuleSetDeploymentDriver();

				// Get the Deployed Rulestore
				RuleStore oRSDeployedStore = oDeploy.GetRuleStore();
				// Filter.All takes every rule set and version in the file, so each one listed is
				// redeployed in file order.
				RuleSetInfoCollection rscRSs = oRSFromFileStore.GetRuleSets(RuleStore.Filter.All);

				foreach (RuleSetInfo rsiRS in rscRSs)
				{
					Console.WriteLine("Deploying - " + rsiRS.Name + ", " + rsiRS.MajorRevision + "." + rsiRS.MinorRevision);

					// Check to see if it's still deployed - if it is - undeploy it
					if (oDeploy.IsRuleSetDeployed(rsiRS))
					{
						// A deployed version has to be undeployed before its stored copy can be
						// removed and replaced.
						oDeploy.Undeploy(rsiRS);
						Console.WriteLine("\tUndeploying - " + rsiRS.Name + ", " + rsiRS.MajorRevision + "." + rsiRS.MinorRevision);
					}

					// Remove the RuleStore Entry - if it exists - before loading new
					if (oRSDeployedStore.GetRuleSet(rsiRS) != null)
					{
						oRSDeployedStore.Remove(rsiRS);
						Console.WriteLine("\tRemoving - " + rsiRS.Name + ", " + rsiRS.MajorRevision + "." + rsiRS.MinorRevision);
					}

					RuleSet ruleset = oRSFromFileStore.GetRuleSet(rsiRS);
					// Passing true publishes the rule set as it is added, and only a published
					// version can then be deployed.
					oRSDeployedStore.Add(ruleset, true);

					// Now - Deploy
					oDeploy.Deploy(rsiRS);
					Console.WriteLine("\tPublising & Deploying - " + rsiRS.Name + ", " + rsiRS.MajorRevision + "." + rsiRS.MinorRevision);

				}

			}
		}
	}

}
