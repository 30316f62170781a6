using System;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Data of a TouchDown or TouchUp of a TouchButton.
    /// </summary>
    public class TouchEventArgs : EventArgs
    {
    }
}
