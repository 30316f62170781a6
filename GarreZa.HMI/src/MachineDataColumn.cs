/*
 * Describes one recorded machine value: where its samples live (Database, Datatable, ColumnName),
 * the samples loaded so far, and the control showing them. The value category comes only from the
 * ColumnName prefix (ED001- to ED042-, ED100-). The unit, the default anomaly bounds and whether
 * the tree entry is disabled are all derived from that category, so ColumnName must be set before
 * any of them is read. The bounds and the readable PlainText are computed on first use and kept in
 * fields. When serialized, the parameter, the samples and the display control are left out and
 * come back null.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Bridelor.Core;

namespace GarreZa.HMI
{
    [Serializable]
    public class MachineDataColumn
    {
        /// <summary>
        /// Cache for DataAnomalyValues; it is serialized with the column, so a deserialized column
        /// keeps the bounds it had.
        /// </summary>
        private DataAnomalyThresholdValues dataAnomalyValues;

        /// <summary>
        /// Not serialized; after deserialization Parameter is null until it is set again.
        /// </summary>
        [NonSerialized]
        private BridelorCreatorParameter parameter;

        /// <summary>
        /// Explicit value for DatabaseFullName; null or empty makes the getter fall back to
        /// Database.
        /// </summary>
        private string _databaseFullName;

        /// <summary>
        /// Not serialized; replaced wholesale by DataAcquisitionReader.GetProcessValues and null
        /// after deserialization.
        /// </summary>
        [NonSerialized]
        private List<MachineDataColumnValue> values;

        /// <summary>
        /// Das DataAnalysisControl das die Werte für diese Spalte zeigt (kann Chart oder SummaryControl sein)
        /// </summary>
        [NonSerialized]
        private Object m_dataAnalysisControl;

        /// <summary>
        /// Das zugrundeliegende BridelorCreatorParameter Objekt
        /// </summary>
        public BridelorCreatorParameter Parameter
        {
            // Plain wrapper around the non-serialized field; CreateMachineDatabaseColumn sets it
            // for columns built from a parameter.
            get
            {
                return parameter;
            }

            set
            {
                parameter = value;
            }
        }

        /// <summary>
        /// Der Name der Datenspalte
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// Die Anzahl der Bytes der Datenspalte
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// Der Datentype der Datenspalte
        /// </summary>
        public System.Type DataType { get; set; }

        /// <summary>
        /// Auto increment...
        /// </summary>
        public bool IsAutoIncrement { get; set; }

        public string Database { get; set; }

        /// <summary>
        /// On a read while no full name is set, Database is copied into the field, so a later
        /// change to Database is not seen here. Assigning null or an empty string restores that
        /// fallback on the next read.
        /// </summary>
        public string DatabaseFullName { get { if (string.IsNullOrEmpty(this._databaseFullName)) { this._databaseFullName = this.Database; } return this._databaseFullName; } set { this._databaseFullName = value; } }

        /// <summary>
        /// Used as the table name in DataAcquisitionReader's queries.
        /// </summary>
        public string Datatable { get; set; }

        /// <summary>
        /// Der Typ (die Kategorie) dieser Datenspalte
        /// </summary>
        public MachineDataColumnType Type
        {
            // Maps the first matching prefix to a category, e.g. "ED017-Druck" gives Druck. The
            // hyphen belongs to the prefix, so "ED017Druck" gives None. The test is
            // case-sensitive, so "ed017-" is also None. A null ColumnName throws.
            get
            {
                if (this.ColumnName.StartsWith("ED001-"))
                {
                    return MachineDataColumnType.UniqueIdentifier;
                }
                else if (this.ColumnName.StartsWith("ED002-"))
                {
                    return MachineDataColumnType.TimeStamp;
                }
                else if (this.ColumnName.StartsWith("ED003-"))
                {
                    return MachineDataColumnType.Filter;
                }
                else if (this.ColumnName.StartsWith("ED010-"))
                {
                    return MachineDataColumnType.Temperaturen;
                }
                else if (this.ColumnName.StartsWith("ED011-"))
                {
                    return MachineDataColumnType.Geschwindigkeit;
                }
                else if (this.ColumnName.StartsWith("ED012-"))
                {
                    return MachineDataColumnType.Umdrehungen;
                }
                else if (this.ColumnName.StartsWith("ED013-"))
                {
                    return MachineDataColumnType.Prozent;
                }
                else if (this.ColumnName.StartsWith("ED014-"))
                {
                    return MachineDataColumnType.Durchmesser;
                }
                else if (this.ColumnName.StartsWith("ED015-"))
                {
                    return MachineDataColumnType.Länge;
                }
                else if (this.ColumnName.StartsWith("ED016-"))
                {
                    return MachineDataColumnType.Welligkeit;
                }
                else if (this.ColumnName.StartsWith("ED017-"))
                {
                    return MachineDataColumnType.Druck;
                }

                else if (this.ColumnName.StartsWith("ED018-"))
                {
                    return MachineDataColumnType.Drehmoment;
                }
                else if (this.ColumnName.StartsWith("ED019-"))
                {
                    return MachineDataColumnType.Menge;
                }
                else if (this.ColumnName.StartsWith("ED020-"))
                {
                    return MachineDataColumnType.Steuerung;
                }
                else if (this.ColumnName.StartsWith("ED021-"))
                {
                    return MachineDataColumnType.Niveau;
                }
                else if (this.ColumnName.StartsWith("ED022-"))
                {
                    return MachineDataColumnType.Zeit;
                }
                else if (this.ColumnName.StartsWith("ED023-"))
                {
                    return MachineDataColumnType.Kraft;
                }
                else if (this.ColumnName.StartsWith("ED024-"))
                {
                    return MachineDataColumnType.Standard;
                }
                else if (this.ColumnName.StartsWith("ED025-"))
                {
                    return MachineDataColumnType.Strom;
                }

                else if (this.ColumnName.StartsWith("ED026-"))
                {
                    return MachineDataColumnType.Gewicht;
                }
                else if (this.ColumnName.StartsWith("ED027-"))
                {
                    return MachineDataColumnType.Dichte;
                }
                else if (this.ColumnName.StartsWith("ED028-"))
                {
                    return MachineDataColumnType.Spannung;
                }
                else if (this.ColumnName.StartsWith("ED029-"))
                {
                    return MachineDataColumnType.Frequenz;
                }
                else if (this.ColumnName.StartsWith("ED030-"))
                {
                    return MachineDataColumnType.Leistung;
                }
                else if (this.ColumnName.StartsWith("ED031-"))
                {
                    return MachineDataColumnType.Durchsatz;
                }
                else if (this.ColumnName.StartsWith("ED032-"))
                {
                    return MachineDataColumnType.MengeGas;
                }
                else if (this.ColumnName.StartsWith("ED033-"))
                {
                    return MachineDataColumnType.MengeWasserMeterStunde;
                }
                else if (this.ColumnName.StartsWith("ED034-"))
                {
                    return MachineDataColumnType.MengeWasserLiterMinute;
                }
                else if (this.ColumnName.StartsWith("ED035-"))
                {
                    return MachineDataColumnType.MengeWasserLiterSekunde;
                }
                else if (this.ColumnName.StartsWith("ED036-"))
                {
                    return MachineDataColumnType.MengeKubikMeter;
                }
                else if (this.ColumnName.StartsWith("ED037-"))
                {
                    return MachineDataColumnType.Konzentration;
                }
                else if (this.ColumnName.StartsWith("ED038-"))
                {
                    return MachineDataColumnType.Blindleistung;
                }
                else if (this.ColumnName.StartsWith("ED039-"))
                {
                    return MachineDataColumnType.Scheinleistung;
                }
                else if (this.ColumnName.StartsWith("ED040-"))
                {
                    return MachineDataColumnType.WirkleistungZählwert;
                }
                else if (this.ColumnName.StartsWith("ED041-"))
                {
                    return MachineDataColumnType.BlindleistungZählwert;
                }
                else if (this.ColumnName.StartsWith("ED042-"))
                {
                    return MachineDataColumnType.ScheinleistungZählwert;
                }
                else if (this.ColumnName.StartsWith("ED100-"))
                {
                    // ED100- marks binary signals, which get no unit and no bounds and are
                    // disabled in the tree.
                    return MachineDataColumnType.Binary;
                }
                else
                {
                    // Any other name, including prefixes ED004- to ED009- and ED043- to ED099-,
                    // falls through to None.
                    return MachineDataColumnType.None;
                }
            }
        }

        public DataAnomalyThresholdValues DataAnomalyValues
        {
            // Builds default bounds for the category on the first read and keeps them. The
            // property has no setter, so from outside the class the bounds change only through the
            // returned object's MinValue and MaxValue.
            get
            {
                // Categories without bounds leave the field null, so for them the switch runs
                // again on every read and the caller gets null.
                if (this.dataAnomalyValues == null)
                {
                    switch (this.Type)
                    {
                        case MachineDataColumnType.Temperaturen:
                            // The lower bound is absolute zero in °C, matching this category's
                            // unit.
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-273.15, 10000);
                            break;

                        case MachineDataColumnType.Geschwindigkeit:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-3000, 3000);
                            break;

                        case MachineDataColumnType.Umdrehungen:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-100000, 100000);
                            break;

                        case MachineDataColumnType.Prozent:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-10000, 10000);
                            break;

                        case MachineDataColumnType.Durchmesser:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-1000, 1000);
                            break;

                        case MachineDataColumnType.Länge:
                            // double.MinValue to double.MaxValue spans every finite double, so for
                            // categories built this way the bounds exclude no finite value.
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Welligkeit:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Drehmoment:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-10000, 10000);
                            break;

                        case MachineDataColumnType.Druck:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-10000, 10000);
                            break;

                        case MachineDataColumnType.Menge:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Steuerung:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Niveau:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-100000, 100000);
                            break;

                        case MachineDataColumnType.Zeit:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Kraft:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-100000, 100000);
                            break;

                        case MachineDataColumnType.Standard:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Strom:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-10000, 10000);
                            break;

                        case MachineDataColumnType.Gewicht:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Dichte:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Spannung:
                            // Voltages get ±380000, the widest fixed range in this switch.
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-380000, 380000);
                            break;

                        case MachineDataColumnType.Frequenz:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(-100000, 100000);
                            break;

                        case MachineDataColumnType.Leistung:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Durchsatz:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.MengeGas:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.MengeWasserMeterStunde:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.MengeWasserLiterMinute:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.MengeWasserLiterSekunde:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.MengeKubikMeter:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Konzentration:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Blindleistung:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.Scheinleistung:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.WirkleistungZählwert:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.BlindleistungZählwert:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        case MachineDataColumnType.ScheinleistungZählwert:
                            this.dataAnomalyValues = new DataAnomalyThresholdValues(double.MinValue, double.MaxValue);
                            break;

                        // UniqueIdentifier, TimeStamp and Filter have no case of their own and
                        // land here with None and Binary, all yielding null.
                        case MachineDataColumnType.None:
                        case MachineDataColumnType.Binary:
                        default:
                            this.dataAnomalyValues = null;
                            break;
                    }

                    return this.dataAnomalyValues;
                }
                else
                {
                    // Once cached, the bounds no longer follow Type, so a ColumnName change after
                    // the first read keeps the old category's bounds.
                    return this.dataAnomalyValues;
                }
            }
        }

        /// <summary>
        /// Die Einheit dieser Datenspalte
        /// </summary>
        public string Unit
        {
            // Unlike the bounds, the unit is not cached and follows the current ColumnName.
            // Steuerung, Standard, UniqueIdentifier, TimeStamp, Filter, None and Binary all give
            // an empty string.
            get
            {
                switch (this.Type)
                {
                    case MachineDataColumnType.Temperaturen:
                        return "°C";

                    case MachineDataColumnType.Geschwindigkeit:
                        return "m/min";

                    case MachineDataColumnType.Umdrehungen:
                        return "U/min";

                    case MachineDataColumnType.Prozent:
                        return "%";

                    case MachineDataColumnType.Durchmesser:
                        return "mm";

                    case MachineDataColumnType.Länge:
                        return "m";

                    case MachineDataColumnType.Welligkeit:
                        return "µm";

                    case MachineDataColumnType.Drehmoment:
                        return "Nm";

                    case MachineDataColumnType.Druck:
                        return "bar";

                    case MachineDataColumnType.Menge:
                        return "l";

                    case MachineDataColumnType.Niveau:
                        return "mm";

                    case MachineDataColumnType.Zeit:
                        return "s";

                    case MachineDataColumnType.Kraft:
                        return "N";

                    case MachineDataColumnType.Strom:
                        return "A";

                    case MachineDataColumnType.Gewicht:
                        return "kg";

                    case MachineDataColumnType.Dichte:
                        return "kg/cm³";

                    case MachineDataColumnType.Spannung:
                        return "V";

                    case MachineDataColumnType.Frequenz:
                        return "Hz";

                    case MachineDataColumnType.Leistung:
                        return "kW";

                    case MachineDataColumnType.Durchsatz:
                        return "kg/h";

                    // MengeGas and MengeWasserMeterStunde share m³/h, so the unit alone does not
                    // tell these two categories apart.
                    case MachineDataColumnType.MengeGas:
                        return "m³/h";

                    case MachineDataColumnType.MengeWasserLiterMinute:
                        return "l/min";

                    case MachineDataColumnType.MengeWasserLiterSekunde:
                        return "l/sek";

                    case MachineDataColumnType.MengeWasserMeterStunde:
                        return "m³/h";

                    case MachineDataColumnType.MengeKubikMeter:
                        return "m³";

                    case MachineDataColumnType.Konzentration:
                        return "ppm";

                    case MachineDataColumnType.Blindleistung:
                        return "kvar";

                    case MachineDataColumnType.Scheinleistung:
                        return "kVA";

                    case MachineDataColumnType.WirkleistungZählwert:
                        return "kWh";

                    case MachineDataColumnType.BlindleistungZählwert:
                        return "kvarh";

                    case MachineDataColumnType.ScheinleistungZählwert:
                        return "kVAh";

                    case MachineDataColumnType.None:
                    case MachineDataColumnType.Binary:
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Der Index im ChartControl indem der Wert dieser Datenspalte angezeigt werden soll
        /// </summary>
        public int ChartSeriesIndex { get; set; }

        /// <summary>
        /// Alle während des Produktionslaufs erfassten Werte dieser Datenspalte
        /// </summary>
        public List<MachineDataColumnValue> Values { get => values; set => values = value; }

        /// <summary>
        /// Das DataAnalysisControl das die Werte für diese Spalte zeigt (kann Chart oder SummaryControl sein)
        /// </summary>
        public Object DataAnalysisControl { get => m_dataAnalysisControl; set => m_dataAnalysisControl = value; }

        /// <summary>
        /// Muss dieser Datenspalte im Tree disabled sein?
        /// </summary>
        public bool TreeViewDisabled
        {
            // True for the identifier, timestamp and filter columns, unrecognised names (None) and
            // binary signals; false for every measurement category.
            get
            {
                switch (this.Type)
                {
                    case MachineDataColumnType.None:
                    case MachineDataColumnType.UniqueIdentifier:
                    case MachineDataColumnType.TimeStamp:
                    case MachineDataColumnType.Filter:
                        return true;

                    case MachineDataColumnType.Temperaturen:
                    case MachineDataColumnType.Geschwindigkeit:
                    case MachineDataColumnType.Umdrehungen:
                    case MachineDataColumnType.Prozent:
                    case MachineDataColumnType.Durchmesser:
                    case MachineDataColumnType.Länge:
                    case MachineDataColumnType.Welligkeit:
                    case MachineDataColumnType.Druck:
                    case MachineDataColumnType.Drehmoment:
                    case MachineDataColumnType.Menge:
                    case MachineDataColumnType.Steuerung:
                    case MachineDataColumnType.Niveau:
                    case MachineDataColumnType.Zeit:
                    case MachineDataColumnType.Kraft:
                    case MachineDataColumnType.Standard:
                    case MachineDataColumnType.Strom:
                    case MachineDataColumnType.Gewicht:
                    case MachineDataColumnType.Dichte:
                    case MachineDataColumnType.Spannung:
                    case MachineDataColumnType.Frequenz:
                    case MachineDataColumnType.Leistung:
                    case MachineDataColumnType.Durchsatz:
                    case MachineDataColumnType.MengeGas:
                    case MachineDataColumnType.MengeWasserMeterStunde:
                    case MachineDataColumnType.MengeWasserLiterMinute:
                    case MachineDataColumnType.MengeWasserLiterSekunde:
                    case MachineDataColumnType.MengeKubikMeter:
                    case MachineDataColumnType.Konzentration:
                    case MachineDataColumnType.Blindleistung:
                    case MachineDataColumnType.Scheinleistung:
                    case MachineDataColumnType.WirkleistungZählwert:
                    case MachineDataColumnType.BlindleistungZählwert:
                    case MachineDataColumnType.ScheinleistungZählwert:
                        return false;

                    case MachineDataColumnType.Binary:
                        return true;
                }

                // Reached only by a category value that no case above lists, which is then treated
                // as disabled.
                return true;
            }
        }

        public override string ToString()
        {
            // Returns the raw name with its prefix, e.g. "ED010-TempZone1"; PlainText gives the
            // readable form.
            return this.ColumnName;
        }

        public string FullName
        {
            get
            {
                // Joins the three location parts with '/'. For example, Database "Line1",
                // Datatable "parameter_a_b" and ColumnName "ED010-TempZone1" give
                // "Line1/parameter_a_b/ED010-TempZone1"; a null part contributes nothing.
                return this.Database + "/" + this.Datatable + "/" + this.ColumnName;
            }
        }

        /// <summary>
        /// Cache for PlainText; empty means not yet computed, so a name whose readable form is
        /// empty is recomputed on every read.
        /// </summary>
        private string _plainText = string.Empty;

        public string PlainText
        {
            // Builds a label from ColumnName without the piece before the first '-'. If the second
            // piece contains an underscore, that piece is used with underscores as spaces.
            // Otherwise the remaining pieces are split before capitals and before the first digit
            // of a run.
            get
            {
                if (string.IsNullOrEmpty(this._plainText))
                {
                    string plainText = string.Empty;

                    // Splits on every '-' and drops empty pieces, so "ED010--Temp" still gives two
                    // pieces.
                    string[] splitted = this.ColumnName.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);

                    // A name without a second piece, such as "Temp" or "ED010-", is returned
                    // unchanged and not cached.
                    if (splitted.Length < 2)
                    {
                        return this.ColumnName;
                    }

                    // Only the second piece decides the mode: "ED010-Temp_Zone-X" takes the
                    // underscore path, yields "Temp Zone" and drops "X".
                    if (!splitted[1].Contains("_"))
                    {
                        // Set once a digit has received its leading space, so the following digits
                        // of the same number are not split. An uppercase letter clears it; a
                        // lowercase letter does not.
                        bool LetztesZeichenIstEineNull = false;

                        System.Collections.Generic.List<char> neueListe = new System.Collections.Generic.List<char>();

                        // All pieces after the prefix are joined without separators, so
                        // "ED010-Temp-Zone" becomes "TempZone" before spacing.
                        for (int i = 1; i < splitted.Length; i++)
                        {
                            neueListe.AddRange(splitted[i].ToCharArray());
                        }

                        char[] temp = neueListe.ToArray();

                        // Trace for "ED010-TempZone12": T starts the text, Z gets a space, 1 gets
                        // a space and sets the flag, and 2 is appended directly, giving "Temp Zone
                        // 12".
                        for (int i = 0; i < temp.Length; i++)
                        {
                            if (char.IsUpper(temp[i]))
                            {
                                if (i == 0)
                                {
                                    plainText += temp[i];
                                }
                                else
                                {
                                    plainText += " ";
                                    plainText += temp[i];
                                }

                                LetztesZeichenIstEineNull = false;
                            }
                            else if (char.IsNumber(temp[i]) && !LetztesZeichenIstEineNull)
                            {
                                // A digit at the very start also gets a space, so "ED010-1Temp"
                                // becomes " 1 Temp" with a leading blank.
                                plainText += " ";
                                plainText += temp[i];
                                LetztesZeichenIstEineNull = true;
                            }
                            else
                            {
                                // Lowercase letters, other characters, and digits that follow an
                                // already spaced digit are appended as they are, so "A1b2" becomes
                                // "A 1b2".
                                plainText += temp[i];
                            }
                        }
                    }
                    else
                    {
                        // Underscore mode leaves case and digits untouched, e.g.
                        // "ED010-Temp_Zone_1" gives "Temp Zone 1".
                        plainText = splitted[1].Replace("_", " ");
                    }

                    // Kept even if ColumnName changes later, so a renamed column keeps its old
                    // label. The field is serialized, so the label also survives deserialization.
                    this._plainText = plainText;

                    return this._plainText;
                }
                else
                {
                    return this._plainText;
                }
            }
        }
    }

    /// <summary>
    /// One sample. GetProcessValues fills TimeStamp from the table's TimeStamp column and Value
    /// from its Data column, converted to double.
    /// </summary>
    public class MachineDataColumnValue
    {
        public DateTime TimeStamp { get; set; }

        public double Value { get; set; }
    }
}
