// Runs the NUnit tests of this assembly without a console runner (none here runs on mono for net48)
// and closes with "N passed, N failed"; the exit code is the number of failures.
using System;
using System.Collections.Generic;
using NUnit.Framework.Api;
using NUnit.Framework.Interfaces;
using NUnit.Framework.Internal;
static class Program {
   static int Main() {
      var runner = new NUnitTestAssemblyRunner(new DefaultTestAssemblyBuilder());
      runner.Load(typeof(Program).Assembly, new Dictionary<string, object>());
      var result = runner.Run(TestListener.NULL, TestFilter.Empty);
      Report(result);
      int failed = result.FailCount + result.InconclusiveCount + (result.PassCount + result.FailCount == 0 ? 1 : 0);
      Console.WriteLine($"{result.PassCount} passed, {failed} failed");
      return failed; }
   static void Report(ITestResult r) {
      if (!r.HasChildren) Console.WriteLine($"{r.ResultState.Status,-8} {r.FullName}" + (r.ResultState.Status == TestStatus.Passed ? "" : "\n" + r.Message + r.StackTrace + r.Output));
      foreach (var c in r.Children) Report(c); }
}
