/*
 * Registers each command-line argument as an event log source unless it already exists, printing
 * any failure and moving on, then returns -1 if any argument failed and 0 otherwise.
 */
using System;
using System.Diagnostics;

namespace AddEventLogSource
{
    public class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            // Kept across iterations, so one failure sets the exit code.
            bool hasError = false;

            foreach (string arg in args)
            {
                try
                {
                    if (!EventLog.SourceExists(arg))
                    {
                        Console.WriteLine("Registering new source for event log...");
                        // A null log name puts the source in the Application log.
                        EventLog.CreateEventSource(arg, null);
                        Console.WriteLine("Done.");
                    }
                }
                catch (Exception e)
                {
                    hasError = true;
					Console.WriteLine("The following error occurred: {0}", e);
                    continue;
                }
            }

            if (hasError)
            {
                return -1;
            }

            return 0;
        }
    }
}
