/*
 * Each test gets its own event log folder through MONO_EVENTLOG_TYPE, set in the constructor and
 * cleared and deleted in Dispose, so registrations made by one test are not seen by another. Run
 * captures everything Main writes and returns its exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AddEventLogSource.Tests
{
    /// <summary>
    /// Runs the program's Main as the program runs, against Mono's file-backed event log in a
    /// fresh temporary folder.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly string logFolder;

        public ProgramTests()
        {
            logFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + logFolder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
            if (Directory.Exists(logFolder))
            {
                Directory.Delete(logFolder, true);
            }
        }

        private static int Run(out string output, params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter writer = new StringWriter();
            Console.SetOut(writer);
            try
            {
                // The arguments are wrapped in an object array so that they reach Main as its
                // single string[] parameter rather than being spread over parameters.
                return (int)typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                // Being in finally, the console is restored and the captured text handed back even
                // when Main throws.
                Console.SetOut(console);
                output = writer.ToString();
            }
        }

        [Fact]
        public void NewNamesAreRegistered()
        {
            string output;
            Assert.Equal(0, Run(out output, "First", "Second"));
            Assert.True(EventLog.SourceExists("First"));
            Assert.True(EventLog.SourceExists("Second"));
        }

        [Fact]
        public void KnownNameIsSkippedAndFailedNameDoesNotStopTheRest()
        {
            string output;
            Run(out output, "Known");
            // The first run registered Known, so this run skips it and prints nothing for it
            // before the header. The empty name fails and makes the exit code -1, yet Later is
            // still registered.
            Assert.Equal(-1, Run(out output, "Known", "", "Later"));
            Assert.StartsWith("Registering new source for event log..." + Environment.NewLine + "The following error occurred:", output);
            Assert.True(EventLog.SourceExists("Later"));
        }
    }
}
