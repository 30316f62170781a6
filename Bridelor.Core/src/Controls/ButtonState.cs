/*
 * Interaction states a button can be drawn in, from disabled to pushed.
 */
namespace Bridelor.Core.Controls
{
    public enum ButtonState
    {
        Disabled,
        Idle,
        MouseOver,
        Pushed
    }
}
