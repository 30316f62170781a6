namespace Bridelor.Core.PlcOpen
{
    /// <summary>
    /// One VAR_GLOBAL section inside the CODESYS mixed-attributes addData payload. It carries the
    /// same members as a PLCopen var list (variables, name, constant, retain, persistent, addData,
    /// documentation).
    /// </summary>
    public class globalVars : varList
    {
    }
}
