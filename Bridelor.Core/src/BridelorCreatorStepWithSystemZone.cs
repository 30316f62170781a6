using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace Bridelor.Core
{
    /// <summary>
    /// Step that owns system zones: zones the system-layer helper creates for it (decision paths,
    /// cross-sequence hand-offs, timer, repeater iterations). The zones also stand in the
    /// sequence's Zones; a repeater's list holds its Set/Reset pairs in iteration order.
    /// </summary>
    [JsonObject(IsReference = true)]
    public abstract class BridelorCreatorStepWithSystemZone : BridelorCreatorStepBase
    {
        [Browsable(false)]
        public List<BridelorCreatorZoneBase> SystemZones { get; set; } = new List<BridelorCreatorZoneBase>();
    }
}
