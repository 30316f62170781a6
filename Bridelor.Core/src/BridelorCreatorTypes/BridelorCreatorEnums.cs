namespace Bridelor.Core.BridelorCreatorTypes
{
    /// <summary>
    /// Holder for enums of the creator types, imported with using static; the enums in use live in
    /// Bridelor.Core (BridelorCreatorEnums.cs).
    /// </summary>
    public static class BridelorCreatorEnums
    {
    }
}
