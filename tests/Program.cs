/*
 * Runs every test of this assembly in the current process with xUnit's AssemblyRunner. It prints a
 * PASS, FAIL or ERROR line per event and returns exit code 0 only when nothing failed or errored.
 * Parallelization is disabled for the whole assembly, so tests that share static connections and
 * one database run one at a time.
 */
using System;
using System.Threading;
using Xunit;
using Xunit.Runners;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WCSProject.Tests
{
    /// <summary>
    /// 在进程内运行全部测试，最后一行输出 "N passed, N failed"
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            int passed = 0;
            int failed = 0;
            using (ManualResetEvent done = new ManualResetEvent(false))
            using (AssemblyRunner runner = AssemblyRunner.WithoutAppDomain(typeof(Program).Assembly.Location))
            {
                runner.OnTestPassed = info => { passed++; Console.WriteLine("PASS " + info.TestDisplayName); };
                runner.OnTestFailed = info =>
                {
                    failed++;
                    Console.WriteLine("FAIL " + info.TestDisplayName + ": " + info.ExceptionMessage + Environment.NewLine + info.ExceptionStackTrace);
                };
                // Runner errors count as failures, so they also make the exit code 1.
                runner.OnErrorMessage = info => { failed++; Console.WriteLine("ERROR " + info.ExceptionMessage); };
                runner.OnExecutionComplete = info => done.Set();
                runner.Start(parallel: false);
                // The event signals completion, and the loop then waits for Idle before the using
                // block disposes the runner.
                done.WaitOne();
                while (runner.Status != AssemblyRunnerStatus.Idle)
                {
                    Thread.Sleep(100);
                }
            }
            Console.WriteLine(passed + " passed, " + failed + " failed");
            return failed == 0 ? 0 : 1;
        }
    }
}
