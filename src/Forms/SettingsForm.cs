/*
 * Settings window that edits the shared configuration: the two hotkeys, whether hotkeys are
 * enabled, whether notifications are shown, and launch on startup. Checkbox handlers write
 * straight to Config.Instance, which is saved when the form closes, and raise events so other code
 * can react. Capturing a hotkey is a mode: a Set button disables the form, records which hotkey is
 * being chosen and subscribes HandleKeyUp. A qualifying key release, Escape, or hiding the form
 * ends the mode. The form's Enabled flag is what marks capture as active.
 */
using System;
using System.Windows.Forms;

namespace Calvira.Viewndow.Forms
{
    public partial class SettingsForm : Common.Forms.CenterForm
    {
        /// <summary>
        /// Raised after the hotkeys-enabled checkbox has been written to the configuration.
        /// </summary>
        public event EventHandler HotkeyEnabledChanged;

        /// <summary>
        /// Raised whenever hotkey capture ends, whether a key was stored or the capture was
        /// cancelled.
        /// </summary>
        public event EventHandler HotkeyValueChanged;

        /// <summary>
        /// Raised when hotkey capture starts, before any key is pressed.
        /// </summary>
        public event EventHandler HotkeyValueChanging;

        public SettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These properties read through to the configuration singleton on each access, so they
        /// reflect changes made on this form without any refresh.
        /// </summary>
        public bool HotkeysEnabled => Utilities.Config.Instance.HotkeysEnabled;

        public bool HotkeysNotify => Utilities.Config.Instance.HotkeysNotify;

        public Keys DisableHotkey => Utilities.Config.Instance.DisableHotkey;

        public Keys EnableHotkey => Utilities.Config.Instance.EnableHotkey;

        /// <summary>
        /// True while the functionality panel is disabled. The designer creates that panel
        /// disabled, so the form starts restricted until this is set or HandleAgentInstanceUpdated
        /// enables it.
        /// </summary>
        public bool Restricted
        {
            get => !functionality.Enabled;
            set => functionality.Enabled = !value;
        }

        // [EVENT] ================================================================================
        // 
        // - Load

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                InitHotkeyNotify();
                InitHotkeyStatus();

                // Enabling hotkeys is allowed only once at least one hotkey has a real key code;
                // with both unset, masking with KeyCode gives zero for each and the checkbox stays
                // disabled.
                HotkeyCheckBox.Enabled = (Utilities.Config.Instance.EnableHotkey & Keys.KeyCode) != 0 ||
                                          (Utilities.Config.Instance.DisableHotkey & Keys.KeyCode) != 0;

                InitHotkeyValue();
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        // [EVENT] ================================================================================
        // 
        // - Save

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            try
            {
                // Changes made through the handlers stay in memory until this save.
                Utilities.Config.Instance.Save();
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        // [EVENT] ================================================================================
        // 
        // - Hide

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            try
            {
                // Hiding cancels any capture in progress so HandleKeyUp does not stay attached;
                // showing re-reads whether startup launch is actually on.
                if (!Visible)
                {
                    StopHotkeySelect();
                }
                else
                {
                    UpdateStartupLaunch();
                }
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        // [EVENTS] ===============================================================================
        // 
        // - Handle agent instance update
        // - Handle key up

        private void HandleAgentInstanceUpdated(object sender, Common.Utilities.AgentEventArgs e)
        {
            try
            {
                // The agent's reported state decides whether the hotkey controls can be used.
                functionality.Enabled = e.Enabled;
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // A key is accepted only if it is not itself a modifier and Alt or Ctrl is held;
                // Shift alone is not enough. Example: releasing K with Ctrl and Shift held stores
                // K|Control|Shift, while releasing Ctrl itself is ignored and capture continues.
                if (e.KeyCode != Keys.ControlKey &&
                    e.KeyCode != Keys.ShiftKey &&
                    e.KeyCode != Keys.Menu &&
                    (e.Alt || e.Control))
                {
                    UpdateHotkeyValue(e.KeyData);
                    StopHotkeySelect();
                    // Once a hotkey is stored, the user can enable hotkeys.
                    HotkeyCheckBox.Enabled = true;
                }
                else if (e.KeyCode == Keys.Escape && e.Modifiers == Keys.None)
                {
                    // Escape with no modifier cancels without changing either stored hotkey.
                    StopHotkeySelect();
                }

                // Every key release during capture is swallowed, accepted or not.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        // [EVENTS] ===============================================================================
        // 
        // - Handle enable button click
        // - Handle disable button click
        // - Handle checkbox changed

        private void HandleEnableButtonClick(object sender, EventArgs e)
        {
            try
            {
                StartHotkeySelect(Utilities.HotkeyType.Enable);
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        private void HandleDisableButtonClick(object sender, EventArgs e)
        {
            try
            {
                StartHotkeySelect(Utilities.HotkeyType.Disable);
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        private void HandleHotkeyCheckBoxChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateHotkeyStatus();
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        private void HandleNotificationsCheckBoxChanged(object sender, EventArgs e)
        {
            try
            {
                UpdateHotkeyNotify();
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        private void HandleLaunchCheckBoxChanged(object sender, EventArgs e)
        {
            try
            {
                // Toggles the real startup setting, then re-syncs the checkbox from it rather than
                // trusting the click.
                ToggleStartupLaunch();
                UpdateStartupLaunch();
            }
            catch (Exception ex)
            {
                Common.Utilities.Logger.Instance.Error(ex);
            }
        }

        // [METHODS] ==============================================================================
        // 
        // - Start hotkey selection
        // - Stop hotkey selection

        private void StartHotkeySelect(Utilities.HotkeyType type)
        {
            // The Enabled check keeps a second click from subscribing HandleKeyUp twice.
            if (Enabled)
            {
                Enabled = false;
                currentHotkey = type;

                KeyUp += HandleKeyUp;

                OnHotkeyValueChanging();
            }
        }

        private void StopHotkeySelect()
        {
            // Acts only while the form is disabled, so calls made by hiding or by Escape when no
            // capture is active do nothing and raise no event.
            if (!Enabled)
            {
                KeyUp -= HandleKeyUp;
                currentHotkey = Utilities.HotkeyType.None;
                Enabled = true;

                OnHotkeyValueChanged();
            }
        }

        // [METHODS] ==============================================================================
        // 
        // - Init hotkeys enabled
        // - Init hotkey values
        // - Update hotkey notify
        // - Update hotkeys status
        // - Update hotkey value

        private void InitHotkeyNotify()
        {
            // The handler is detached while loading the value so setting Checked does not write
            // back to the configuration.
            NotificationsCheckBox.CheckedChanged -= HandleNotificationsCheckBoxChanged;
            NotificationsCheckBox.Checked = Utilities.Config.Instance.HotkeysNotify;
            NotificationsCheckBox.CheckedChanged += HandleNotificationsCheckBoxChanged;
        }

        private void InitHotkeyStatus()
        {
            // Same detach pattern, which also keeps HotkeyEnabledChanged from firing during load.
            HotkeyCheckBox.CheckedChanged -= HandleHotkeyCheckBoxChanged;
            HotkeyCheckBox.Checked = Utilities.Config.Instance.HotkeysEnabled;
            HotkeyCheckBox.CheckedChanged += HandleHotkeyCheckBoxChanged;
        }

        private void InitHotkeyValue()
        {
            // KeysConverter turns each stored Keys value, modifiers included, into display text.
            var converter = new KeysConverter();

            DisableTextBox.Text = converter.ConvertToString(Utilities.Config.Instance.DisableHotkey);
            EnableTextBox.Text = converter.ConvertToString(Utilities.Config.Instance.EnableHotkey);
        }

        private void UpdateStartupLaunch()
        {
            LaunchCheckBox.CheckedChanged -= HandleLaunchCheckBoxChanged;
            // Detached so syncing the box does not toggle the startup setting again.
            LaunchCheckBox.Checked = Common.Utilities.Starter.Instance.Enabled;
            LaunchCheckBox.CheckedChanged += HandleLaunchCheckBoxChanged;
        }

        private void UpdateHotkeyNotify()
        {
            Utilities.Config.Instance.HotkeysNotify = NotificationsCheckBox.Checked;
        }

        private void UpdateHotkeyStatus()
        {
            Utilities.Config.Instance.HotkeysEnabled = HotkeyCheckBox.Checked;

            OnHotkeyEnabledChanged();
        }

        private void UpdateHotkeyValue(Keys key)
        {
            var converter = new KeysConverter();

            // With currentHotkey at None nothing is stored, so a key release outside capture
            // cannot overwrite either hotkey.
            if (currentHotkey == Utilities.HotkeyType.Enable)
            {
                Utilities.Config.Instance.EnableHotkey = key;
                EnableTextBox.Text = converter.ConvertToString(key);
            }
            else if (currentHotkey == Utilities.HotkeyType.Disable)
            {
                Utilities.Config.Instance.DisableHotkey = key;
                DisableTextBox.Text = converter.ConvertToString(key);
            }
        }

        private void ToggleStartupLaunch()
        {
            // Flips the current state; the caller re-reads it afterwards.
            if (Common.Utilities.Starter.Instance.Enabled)
                Common.Utilities.Starter.Instance.Disable();
            else
                Common.Utilities.Starter.Instance.Enable();
        }

        private void OnHotkeyEnabledChanged()
        {
            HotkeyEnabledChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnHotkeyValueChanged()
        {
            HotkeyValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnHotkeyValueChanging()
        {
            HotkeyValueChanging?.Invoke(this, EventArgs.Empty);
        }
    }
}
