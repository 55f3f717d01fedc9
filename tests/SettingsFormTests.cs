using System;
using Microsoft.Win32;
using System.Windows.Forms;
using Calvira.Viewndow.Core;
using Calvira.Viewndow.Forms;
using Calvira.Viewndow.Utilities;
using Common.Utilities;
using Xunit;

namespace Calvira.Viewndow.Tests
{
    public class SettingsFormTests : IDisposable
    {
        private SettingsForm? form;
        private Controller? controller;
        private int valueChanges;
        private int enabledChanges;

        /// <summary>
        /// Settings with no real key recorded: a bare Ctrl counts as unset.
        /// </summary>
        public SettingsFormTests()
        {
            Config.Instance.EnableHotkey = Keys.None;
            Config.Instance.DisableHotkey = Keys.Control;
            Config.Instance.HotkeysEnabled = false;
            Config.Instance.HotkeysNotify = false;
            Starter.Instance.Disable();
        }

        public void Dispose()
        {
            controller?.Dispose();
            form?.Dispose();
        }

        /// <summary>
        /// Opens the window as the program does.
        /// </summary>
        private SettingsForm Open()
        {
            form = new SettingsForm();
            controller = new Controller(form);
            form.HotkeyValueChanged += (sender, e) => valueChanges++;
            form.HotkeyEnabledChanged += (sender, e) => enabledChanges++;
            form.Show();
            return form;
        }

        [Fact]
        public void TextBoxesShowTheSavedHotkeys()
        {
            Config.Instance.EnableHotkey = Keys.Control | Keys.P;
            Config.Instance.DisableHotkey = Keys.Control | Keys.Shift | Keys.O;
            var form = Open();

            Assert.Equal("Ctrl+P", form.Find<TextBox>("EnableTextBox").Text);
            Assert.Equal("Ctrl+Shift+O", form.Find<TextBox>("DisableTextBox").Text);
        }

        [Theory]
        [InlineData("EnableButton", "EnableTextBox", true)]
        [InlineData("DisableButton", "DisableTextBox", false)]
        public void SetRecordsTheReleasedCombination(string button, string textBox, bool enable)
        {
            var form = Open();
            var hotkeysBox = form.Find<CheckBox>("HotkeyCheckBox");
            Assert.False(hotkeysBox.Enabled);
            form.Find<Button>(button).PerformClick();
            Assert.False(form.Enabled);

            Keyboard.Release(form, Keys.Control | Keys.P);

            Assert.Equal("Ctrl+P", form.Find<TextBox>(textBox).Text);
            Assert.Equal(Keys.Control | Keys.P,
                enable ? Config.Instance.EnableHotkey : Config.Instance.DisableHotkey);
            Assert.True(form.Enabled);
            Assert.Equal(1, valueChanges);
            Assert.True(hotkeysBox.Enabled);
        }

        [Fact]
        public void ModifierAloneAndShiftLetterAreIgnoredAndEscapeOnTheFocusedButtonCancels()
        {
            var form = Open();
            var button = form.Find<Button>("EnableButton");
            button.Focus();
            button.PerformClick();

            Keyboard.Release(form, Keys.ControlKey | Keys.Control);
            Keyboard.Release(form, Keys.Shift | Keys.A);
            Assert.False(form.Enabled);

            Keyboard.KeyUp(button, Keys.Escape);
            Assert.True(form.Enabled);
            Assert.Equal(Keys.None, Config.Instance.EnableHotkey);
        }

        [Fact]
        public void HidingTheFormEndsRecording()
        {
            var form = Open();
            form.Find<Button>("EnableButton").PerformClick();

            form.Hide();

            Assert.True(form.Enabled);
            Assert.Equal(1, valueChanges);
        }

        [Fact]
        public void TickingEnableHotkeysWritesTheSettingAndRaisesTheEvent()
        {
            Config.Instance.EnableHotkey = Keys.Control | Keys.P;

            Open().Find<CheckBox>("HotkeyCheckBox").Checked = true;

            Assert.True(Config.Instance.HotkeysEnabled);
            Assert.Equal(1, enabledChanges);
        }

        [Fact]
        public void ShowNotificationsBoxWritesTheSetting()
        {
            Open().Find<CheckBox>("NotificationsCheckBox").Checked = true;

            Assert.True(Config.Instance.HotkeysNotify);
        }

        [Fact]
        public void LaunchOnStartupBoxAddsAndRemovesTheRunEntry()
        {
            Starter.Instance.Enable();
            var box = Open().Find<CheckBox>("LaunchCheckBox");
            Assert.True(box.Checked);

            box.Checked = false;
            Assert.False(Starter.Instance.Enabled);

            box.Checked = true;
            using var run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
            Assert.EndsWith("Viewndow.exe\"", (string)run.GetValue("Viewndow"));
            Assert.True(box.Checked);
        }

        [Fact]
        public void ClosingTheFormSavesTheSettings()
        {
            var form = Open();
            form.Find<Button>("DisableButton").PerformClick();
            Keyboard.Release(form, Keys.Alt | Keys.O);
            form.Find<CheckBox>("HotkeyCheckBox").Checked = true;
            form.Find<CheckBox>("NotificationsCheckBox").Checked = true;

            form.Close();

            var saved = new Config();
            Assert.Equal(Keys.Alt | Keys.O, saved.DisableHotkey);
            Assert.Equal(Keys.None, saved.EnableHotkey);
            Assert.True(saved.HotkeysEnabled);
            Assert.True(saved.HotkeysNotify);
        }
    }
}
