/*
 * A user control whose only content is a public panel filling its padded area.
 */
using System.Windows.Forms;

namespace GarreZa.HMI.Controls
{
    public partial class ControlBorisWindow : UserControl
    {
        public ControlBorisWindow()
        {
            InitializeComponent();
        }
    }
}
