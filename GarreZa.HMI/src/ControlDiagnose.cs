namespace GarreZa.HMI
{
    /// <summary>
    /// Diagnose page of the main form. FormMain adds it docked to fill and brings it to the front;
    /// it holds no controls of its own.
    /// </summary>
    public class ControlDiagnose : UserControl
    {
    }
}
