/*
 * Holds one named float sample and its double timestamp.
 */
using System;

namespace Bridelor.Core
{
    public class ScopePoint
    {
        public String Name { get; set; }
        public float Value { get; set; }
        public double Timestamp { get; set; }
    }
}
