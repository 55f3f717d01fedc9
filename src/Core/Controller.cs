using System;
using System.Windows.Forms;
using Calvira.Viewndow.Forms;
using Calvira.Viewndow.WinAPI;

namespace Calvira.Viewndow.Core
{
    /// <summary>
    /// Joins the settings window to the hotkeys: while hotkeys are enabled, the enable hotkey makes
    /// the foreground window topmost and the disable hotkey takes that away.
    /// </summary>
    internal class Controller : IDisposable
    {
        private readonly SettingsForm form;
        private readonly NotifyIcon notifyIcon;

        private Hotkey? enableHotkey;
        private Hotkey? disableHotkey;

        public Controller(SettingsForm form)
        {
            this.form = form;
            notifyIcon = new NotifyIcon { Icon = form.Icon, Text = form.Text };

            // Nothing in this program sends agent updates, so the panel is enabled here.
            form.Restricted = false;

            // The hotkeys are removed while a combination is recorded, so it does not act.
            form.HotkeyValueChanging += (sender, e) => RemoveHotkeys();
            form.HotkeyValueChanged += (sender, e) => InstallHotkeys();
            form.HotkeyEnabledChanged += (sender, e) => InstallHotkeys();

            InstallHotkeys();
        }

        public void Dispose()
        {
            RemoveHotkeys();
            notifyIcon.Dispose();
        }

        private void InstallHotkeys()
        {
            RemoveHotkeys();
            if (!form.HotkeysEnabled) return;

            enableHotkey = new Hotkey(form.EnableHotkey);
            enableHotkey.Clicked += (sender, e) => SetTopMost(true);
            disableHotkey = new Hotkey(form.DisableHotkey);
            disableHotkey.Clicked += (sender, e) => SetTopMost(false);
        }

        private void RemoveHotkeys()
        {
            enableHotkey?.Dispose();
            disableHotkey?.Dispose();
            enableHotkey = disableHotkey = null;
        }

        private void SetTopMost(bool topmost)
        {
            new Window(User32.GetForegroundWindow()).TopMost = topmost;

            if (form.HotkeysNotify)
            {
                notifyIcon.Visible = true;
                notifyIcon.ShowBalloonTip(3000, form.Text,
                    topmost ? "The window is now topmost." : "The window is no longer topmost.",
                    ToolTipIcon.Info);
            }
        }
    }
}
