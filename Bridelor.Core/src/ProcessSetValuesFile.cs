using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bridelor.Core
{
    /// <summary>
    /// Snapshot of the input values saved under a name; File is the path it was loaded from.
    /// </summary>
    public class ProcessSetValuesFile
    {
        public string Name { get; set; }

        public DateTime SaveDate { get; set; }

        public List<ProcessSetValue> ProcessSetValues { get; set; }

        [JsonIgnore]
        public string File { get; set; }
    }
}
