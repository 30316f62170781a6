using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bridelor.Core.Controls
{
    /// <summary>
    /// Button that reports a press as TouchDown and the release as TouchUp, raised from the mouse
    /// down and up that a touch screen delivers.
    /// </summary>
    [ToolboxItem(true)]
    public class TouchButton : Button
    {
        public event EventHandler<TouchEventArgs> TouchDown;

        public event EventHandler<TouchEventArgs> TouchUp;

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            TouchDown?.Invoke(this, new TouchEventArgs());
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            TouchUp?.Invoke(this, new TouchEventArgs());
        }
    }
}
