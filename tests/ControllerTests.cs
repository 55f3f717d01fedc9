using System;
using System.Linq;
using System.Windows.Forms;
using Calvira.Viewndow.Core;
using Calvira.Viewndow.Forms;
using Calvira.Viewndow.Utilities;
using Xunit;

namespace Calvira.Viewndow.Tests
{
    public class ControllerTests : IDisposable
    {
        private const nint Foreground = 0x2001;

        private SettingsForm? form;
        private Controller? controller;

        public void Dispose()
        {
            controller?.Dispose();
            form?.Dispose();
        }

        private static bool TopMost => new Window(Foreground).TopMost;

        /// <summary>
        /// Starts as the program does, with Ctrl+P and Ctrl+O recorded and a window in the
        /// foreground.
        /// </summary>
        private void Start(bool hotkeysEnabled, bool hotkeysNotify = false)
        {
            Config.Instance.EnableHotkey = Keys.Control | Keys.P;
            Config.Instance.DisableHotkey = Keys.Control | Keys.O;
            Config.Instance.HotkeysEnabled = hotkeysEnabled;
            Config.Instance.HotkeysNotify = hotkeysNotify;

            form = new SettingsForm();
            controller = new Controller(form);
            form.Show();
            Keyboard.SetForegroundWindow(Foreground);
            new Window(Foreground).TopMost = false;
        }

        [Fact]
        public void EnableHotkeyMakesTheForegroundWindowTopmostAndDisableHotkeyUndoesIt()
        {
            Start(hotkeysEnabled: true);

            Keyboard.Press(Keys.ControlKey, Keys.P);
            Assert.True(TopMost);

            Keyboard.Press(Keys.ControlKey, Keys.O);
            Assert.False(TopMost);
        }

        [Fact]
        public void HotkeysActOnlyOnceEnabledInTheForm()
        {
            Start(hotkeysEnabled: false);

            Keyboard.Press(Keys.ControlKey, Keys.P);
            Assert.False(TopMost);

            form!.Find<CheckBox>("HotkeyCheckBox").Checked = true;
            Keyboard.Press(Keys.ControlKey, Keys.P);
            Assert.True(TopMost);
        }

        [Fact]
        public void OldCombinationDoesNotActWhileRecording()
        {
            Start(hotkeysEnabled: true);

            form!.Find<Button>("EnableButton").PerformClick();
            Keyboard.Press(Keys.ControlKey, Keys.P);

            Assert.False(TopMost);
        }

        [Theory]
        [InlineData(true, 1)]
        [InlineData(false, 0)]
        public void NotificationIsShownOnlyWhenSwitchedOn(bool hotkeysNotify, int expected)
        {
            Start(hotkeysEnabled: true, hotkeysNotify);

            Keyboard.Press(Keys.ControlKey, Keys.P);

            // Mono shows the balloon as a form of its own, titled with the balloon's text.
            Assert.Equal(expected, Application.OpenForms.Cast<Form>()
                .Count(open => open.Text == "The window is now topmost."));
        }
    }
}
