/*
 * Borderless splash window, centred on screen, showing the bundled background image.
 */
using System.Windows.Forms;

namespace Kancelista
{
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
        }
    }
}
