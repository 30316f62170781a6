namespace Bridelor.Core
{
    /// <summary>
    /// The name under which the CMZ class raises its changes; the arguments are the shared PropertyChangedArgs ones.
    /// </summary>
    public class PropertyIds : PropertyChangedArgs
    {
    }
}
