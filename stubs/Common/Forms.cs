// Stand-in for the maker's Common library, which cannot be had: only the members this program
// calls.
using System.Windows.Forms;

namespace Common.Forms
{
    /// <summary>
    /// A form that opens centred on the screen.
    /// </summary>
    public class CenterForm : Form
    {
        public CenterForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
