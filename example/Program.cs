// The start: builds the scene, then reads commands from standard input, one a line, and after each prints
// what changed on screen. Debug.Log goes to standard error.
using System;
using System.Collections.Generic;

/// <summary>
/// Runs an interactive loop on top of Host: each input line is echoed, run, and followed by only
/// those screen entries that changed since the previous pass. The first pass runs with an empty
/// line, so it just prints the built scene, and the loop ends when standard input returns null.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Host.Start();
        Dictionary<string, string> before = new Dictionary<string, string>();
        string line = string.Empty;
        do
        {
            if (line.Trim().Length > 0)
            {
                Console.WriteLine("> " + line);
                try
                {
                    Host.Run(line);
                }
                catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
                {
                    // Only argument, format and index errors are reported this way; any other
                    // exception ends the program.
                    Console.WriteLine("  ? " + e.Message);
                }
            }
            Dictionary<string, string> now = Host.screen();
            foreach (KeyValuePair<string, string> shown in now)
            {
                // A key with no earlier entry prints unless it is just "shown", so the first pass
                // lists only objects that have something to report.
                if (before.TryGetValue(shown.Key, out string old) ? old != shown.Value : shown.Value != "shown")
                {
                    Console.WriteLine("  " + shown.Key + ": " + shown.Value);
                }
            }
            foreach (string gone in before.Keys)
            {
                if (!now.ContainsKey(gone))
                {
                    Console.WriteLine("  " + gone + ": gone");
                }
            }
            // The current screen becomes the baseline for the next pass, so each change prints
            // once.
            before = now;
        }
        while ((line = Console.ReadLine()) != null);
    }
}
