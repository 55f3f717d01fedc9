using System;
using System.IO;
using System.Windows.Forms;

namespace Calvira.Viewndow.Utilities
{
    /// <summary>
    /// The saved settings, read on first use from a plain file in the user's application-data
    /// folder. With no file yet, every value is off or none.
    /// </summary>
    internal class Config
    {
        private static Config? instance;

        internal Config()
        {
            if (!File.Exists(FilePath)) return;

            foreach (var line in File.ReadAllLines(FilePath))
            {
                var pair = line.Split('=');
                switch (pair[0])
                {
                    case nameof(HotkeysEnabled): HotkeysEnabled = bool.Parse(pair[1]); break;
                    case nameof(HotkeysNotify): HotkeysNotify = bool.Parse(pair[1]); break;
                    case nameof(EnableHotkey): EnableHotkey = (Keys)int.Parse(pair[1]); break;
                    case nameof(DisableHotkey): DisableHotkey = (Keys)int.Parse(pair[1]); break;
                }
            }
        }

        public static Config Instance => instance ??= new Config();

        public bool HotkeysEnabled { get; set; }

        public bool HotkeysNotify { get; set; }

        public Keys EnableHotkey { get; set; }

        public Keys DisableHotkey { get; set; }

        private static string FilePath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Viewndow", "settings.txt");

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, new[]
            {
                $"{nameof(HotkeysEnabled)}={HotkeysEnabled}",
                $"{nameof(HotkeysNotify)}={HotkeysNotify}",
                $"{nameof(EnableHotkey)}={(int)EnableHotkey}",
                $"{nameof(DisableHotkey)}={(int)DisableHotkey}"
            });
        }
    }
}
