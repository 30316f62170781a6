using Newtonsoft.Json;

namespace Bridelor.Core
{
    /// <summary>
    /// Concrete step with nothing added to BridelorCreatorStepBase. Serialized by reference, so one
    /// step shared by several values stays one instance.
    /// </summary>
    [JsonObject(IsReference = true)]
    public class BridelorCreatorStep : BridelorCreatorStepBase
    {
    }
}
