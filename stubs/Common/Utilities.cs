// Stand-in for the maker's Common library, which cannot be had: only the members this program
// calls.
using System;
using System.Reflection;
using Microsoft.Win32;

namespace Common.Utilities
{
    public class AgentEventArgs : EventArgs
    {
        public AgentEventArgs(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; }
    }

    /// <summary>
    /// Writes errors to the standard error stream.
    /// </summary>
    public class Logger
    {
        public static Logger Instance { get; } = new Logger();

        public void Error(Exception ex)
        {
            Console.Error.WriteLine(ex);
        }
    }

    /// <summary>
    /// Launch on startup: the current user's Run entry for this program in the registry. The
    /// stand-in is built into the program, so its own assembly is the program.
    /// </summary>
    public class Starter
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private static readonly Assembly Program = typeof(Starter).Assembly;

        private static readonly string Name = Program.GetName().Name;

        public static Starter Instance { get; } = new Starter();

        public bool Enabled
        {
            get
            {
                using var key = Registry.CurrentUser.OpenSubKey(RunKey);
                return key?.GetValue(Name) != null;
            }
        }

        public void Enable()
        {
            using var key = Registry.CurrentUser.CreateSubKey(RunKey);
            key.SetValue(Name, $"\"{Program.Location}\"");
        }

        public void Disable()
        {
            using var key = Registry.CurrentUser.CreateSubKey(RunKey);
            key.DeleteValue(Name, false);
        }
    }
}
