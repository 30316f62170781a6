/*
 * Holds a process-wide list of CheckBox controls that starts empty.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarreZa.HMI
{
    class ServicesHmi
    {
        internal static List<CheckBox> ManualButtonPinCheckBoxes = new List<CheckBox>();
    }
}
