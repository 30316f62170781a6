/*
 * Translates a ProcessValueType to and from a five-character code string, and to a unit string,
 * using three separate switch tables. GetTypeCode and GetProcessValueType are inverse lookups over
 * the same 21 pairs, numbered in order from ED010 to ED030, so any type that has a code survives a
 * round trip. Any other input falls to an empty string or to NotDefined rather than throwing.
 * GetUnit shares no state with the other two and only reads the type. A new enum member needs a
 * case in each switch, or it quietly falls to the defaults.
 */
namespace Bridelor.Core
{
    public static class ProcessValueTypeHelper
    {
        #region Methods

        /// <summary>
        /// Returns the code for each of the 21 listed types; for example, Druck yields ED017 and
        /// Leistung yields ED030. Any other value, including NotDefined or an integer cast to the
        /// enum, reaches the default and gives an empty string, which GetProcessValueType maps back
        /// to NotDefined.
        /// </summary>
        public static string GetTypeCode(ProcessValueType type)
        {
            string typeCode = string.Empty;
            switch (type)
            {
                // Codes rise by one per case in this order. GetProcessValueType must list the same
                // pairs, because the two switches are kept in step only by hand.
                case ProcessValueType.Temperatur: typeCode = "ED010"; break;
                case ProcessValueType.Geschwindigkeit: typeCode = "ED011"; break;
                case ProcessValueType.Umdrehung: typeCode = "ED012"; break;
                case ProcessValueType.Prozent: typeCode = "ED013"; break;
                case ProcessValueType.Durchmesser: typeCode = "ED014"; break;
                case ProcessValueType.Länge: typeCode = "ED015"; break;
                case ProcessValueType.Welligkeit: typeCode = "ED016"; break;
                case ProcessValueType.Druck: typeCode = "ED017"; break;
                case ProcessValueType.Drehmoment: typeCode = "ED018"; break;
                case ProcessValueType.Menge: typeCode = "ED019"; break;
                case ProcessValueType.Steuerung: typeCode = "ED020"; break;
                case ProcessValueType.Niveau: typeCode = "ED021"; break;
                case ProcessValueType.Zeit: typeCode = "ED022"; break;
                case ProcessValueType.Kraft: typeCode = "ED023"; break;
                case ProcessValueType.Standard: typeCode = "ED024"; break;
                case ProcessValueType.Strom: typeCode = "ED025"; break;
                case ProcessValueType.Gewicht: typeCode = "ED026"; break;
                case ProcessValueType.Dichte: typeCode = "ED027"; break;
                case ProcessValueType.Spannung: typeCode = "ED028"; break;
                case ProcessValueType.Frequenz: typeCode = "ED029"; break;
                case ProcessValueType.Leistung: typeCode = "ED030"; break;
                default: typeCode = string.Empty; break;
            }
            return typeCode;
        }

        /// <summary>
        /// Inverse of GetTypeCode: for example, "ED022" gives Zeit, and "ED031" or an empty string
        /// gives NotDefined.
        /// </summary>
        public static ProcessValueType GetProcessValueType(string typeCode)
        {
            ProcessValueType processValueType = ProcessValueType.NotDefined;
            // Matching is exact and case-sensitive, so "ed017" or "ED017 " with a trailing space
            // falls to the default. A null code matches no case and also yields NotDefined instead
            // of throwing.
            switch (typeCode)
            {
                case "ED010": processValueType = ProcessValueType.Temperatur; break;
                case "ED011": processValueType = ProcessValueType.Geschwindigkeit; break;
                case "ED012": processValueType = ProcessValueType.Umdrehung; break;
                case "ED013": processValueType = ProcessValueType.Prozent; break;
                case "ED014": processValueType = ProcessValueType.Durchmesser; break;
                case "ED015": processValueType = ProcessValueType.Länge; break;
                case "ED016": processValueType = ProcessValueType.Welligkeit; break;
                case "ED017": processValueType = ProcessValueType.Druck; break;
                case "ED018": processValueType = ProcessValueType.Drehmoment; break;
                case "ED019": processValueType = ProcessValueType.Menge; break;
                case "ED020": processValueType = ProcessValueType.Steuerung; break;
                case "ED021": processValueType = ProcessValueType.Niveau; break;
                case "ED022": processValueType = ProcessValueType.Zeit; break;
                case "ED023": processValueType = ProcessValueType.Kraft; break;
                case "ED024": processValueType = ProcessValueType.Standard; break;
                case "ED025": processValueType = ProcessValueType.Strom; break;
                case "ED026": processValueType = ProcessValueType.Gewicht; break;
                case "ED027": processValueType = ProcessValueType.Dichte; break;
                case "ED028": processValueType = ProcessValueType.Spannung; break;
                case "ED029": processValueType = ProcessValueType.Frequenz; break;
                case "ED030": processValueType = ProcessValueType.Leistung; break;
                default: processValueType = ProcessValueType.NotDefined; break;
            }
            return processValueType;
        }

        /// <summary>
        /// Units are not unique: Durchmesser and Niveau both give mm, so a unit cannot be mapped
        /// back to a type.
        /// </summary>
        public static string GetUnit(ProcessValueType type)
        {
            string unit = string.Empty;
            switch (type)
            {
                case ProcessValueType.Temperatur: unit = "°C"; break;
                case ProcessValueType.Geschwindigkeit: unit = "m/min"; break;
                case ProcessValueType.Umdrehung: unit = "U/min"; break;
                case ProcessValueType.Prozent: unit = "%"; break;
                case ProcessValueType.Durchmesser: unit = "mm"; break;
                case ProcessValueType.Länge: unit = "m"; break;
                case ProcessValueType.Welligkeit: unit = "µm"; break;
                case ProcessValueType.Druck: unit = "bar"; break;
                case ProcessValueType.Drehmoment: unit = "Nm"; break;
                case ProcessValueType.Menge: unit = "l"; break;
                // Steuerung and Standard return the same empty string as the default, so an empty
                // unit does not tell a unitless type from an unknown one.
                case ProcessValueType.Steuerung: unit = string.Empty; break;
                case ProcessValueType.Niveau: unit = "mm"; break;
                case ProcessValueType.Zeit: unit = "s"; break;
                case ProcessValueType.Kraft: unit = "N"; break;
                case ProcessValueType.Standard: unit = string.Empty; break;
                case ProcessValueType.Strom: unit = "A"; break;
                case ProcessValueType.Gewicht: unit = "kg"; break;
                case ProcessValueType.Dichte: unit = "kg/cm³"; break;
                case ProcessValueType.Spannung: unit = "V"; break;
                case ProcessValueType.Frequenz: unit = "Hz"; break;
                case ProcessValueType.Leistung: unit = "kW"; break;
                default: unit = string.Empty; break;
            }
            return unit;
        }
        #endregion
    }
}
