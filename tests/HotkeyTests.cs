using System.Windows.Forms;
using Calvira.Viewndow.Core;
using Xunit;

namespace Calvira.Viewndow.Tests
{
    public class HotkeyTests
    {
        [Fact]
        public void CtrlPFiresOnceWhenReleasedAndNotOnKeyDown()
        {
            using var hotkey = new Hotkey(Keys.Control | Keys.P);
            var clicks = 0;
            hotkey.Clicked += (sender, e) => clicks++;

            Keyboard.Down(Keys.ControlKey, Keys.P);
            Assert.Equal(0, clicks);
            Keyboard.Up(Keys.P, Keys.ControlKey);

            Assert.Equal(1, clicks);
        }

        [Theory]
        [InlineData(Keys.Control | Keys.P, new[] { Keys.ControlKey, Keys.ShiftKey, Keys.P }, 0)]
        [InlineData(Keys.Control | Keys.P, new[] { Keys.P }, 0)]
        [InlineData(Keys.Alt | Keys.X, new[] { Keys.Menu, Keys.X }, 1)]
        public void ModifiersMustMatchExactly(Keys combination, Keys[] pressed, int expected)
        {
            using var hotkey = new Hotkey(combination);
            var clicks = 0;
            hotkey.Clicked += (sender, e) => clicks++;

            Keyboard.Press(pressed);

            Assert.Equal(expected, clicks);
        }

        [Fact]
        public void DisposedHotkeyNoLongerFires()
        {
            var hotkey = new Hotkey(Keys.Control | Keys.P);
            var clicks = 0;
            hotkey.Clicked += (sender, e) => clicks++;

            hotkey.Dispose();
            Keyboard.Press(Keys.ControlKey, Keys.P);

            Assert.Equal(0, clicks);
        }

        [Fact]
        public void TopMostReadsBackWhatWasSet()
        {
            var window = new Window(0x1001);

            window.TopMost = true;
            Assert.True(window.TopMost);
            window.TopMost = false;
            Assert.False(window.TopMost);
        }
    }
}
