/*
 * Describes one column of a collector table: its name, its kind such as ID, Timestamp or Data, and
 * for data columns how the written value is derived. The collectors read Variable,
 * VariableArithmeticValue, Arithmetic and FactorValue to compute the value, and
 * ValueChangedWriteTrigger to pick which variables start a write in event mode. The constructors
 * fill different subsets of these properties; the rest keep their defaults.
 */
namespace Bridelor.Core.DataCollector
{
    public class DataColumn
    {
        /// <summary>
        /// False by default, so a column only starts writes when set explicitly.
        /// </summary>
        private bool valueChangedWriteTrigger = false;
        /// <summary>
        /// Defaults to 1, so a column without an explicit factor writes its value unchanged, e.g. 7
        /// stays 7.
        /// </summary>
        private float factorValue = 1;

        /// <summary>
        /// Variable stays null, which suits ID and Timestamp columns; a Data column built this way
        /// is written as 0.
        /// </summary>
        public DataColumn(string ColumnName, DataColumnType DataColumnType)
        {
            this.ColumnName = ColumnName;
            this.DataColumnType = DataColumnType;
            this.Variable = null;
        }

        public DataColumn(string ColumnName, DataColumnType DataColumnType, IVariable Variable)
        {
            this.ColumnName = ColumnName;
            this.DataColumnType = DataColumnType;
            this.Variable = Variable;
        }

        public DataColumn(string ColumnName, DataColumnType DataColumnType, int EnergyMeterNumber, IVariable Variable)
        {
            this.ColumnName = ColumnName;
            this.DataColumnType = DataColumnType;
            this.EnergyMeterNumber = EnergyMeterNumber;
            this.Variable = Variable;
        }

        public DataColumn(string ColumnName, DataColumnType DataColumnType, int EnergyMeterNumber, IVariable Variable, float FactorValue)
        {
            this.ColumnName = ColumnName;
            this.DataColumnType = DataColumnType;
            this.EnergyMeterNumber = EnergyMeterNumber;
            this.Variable = Variable;
            this.factorValue = FactorValue;
        }

        public DataColumn(string ColumnName, DataColumnType DataColumnType, IVariable Variable, float FactorValue)
        {
            this.ColumnName = ColumnName;
            this.DataColumnType = DataColumnType;
            this.Variable = Variable;
            this.factorValue = FactorValue;
        }

        /// <summary>
        /// With the trigger true, Variable must be non-null, because the collectors subscribe to
        /// its ValueChanged in event mode.
        /// </summary>
        public DataColumn(string ColumnName, DataColumnType DataColumnType, IVariable Variable, bool ValueChangedWriteTrigger)
        {
            this.ColumnName = ColumnName;
            this.DataColumnType = DataColumnType;
            this.Variable = Variable;
            this.ValueChangedWriteTrigger = ValueChangedWriteTrigger;
        }

        public DataColumn(string ColumnName, DataColumnType DataColumnType, IVariable Variable, float FactorValue, bool ValueChangedWriteTrigger)
        {
            this.ColumnName = ColumnName;
            this.DataColumnType = DataColumnType;
            this.Variable = Variable;
            this.factorValue = FactorValue;
            this.ValueChangedWriteTrigger = ValueChangedWriteTrigger;
        }

        /// <summary>
        /// FactorValue stays 1, so e.g. Variable 10 with Subtraction of VariableArithmeticValue 3
        /// writes 7.
        /// </summary>
        public DataColumn(string ColumnName, DataColumnType DataColumnType, IVariable Variable, IVariable VariableArithmeticValue, DataColumnBasicArithmetics Arithmetic)
        {
            this.ColumnName = ColumnName;
            this.DataColumnType = DataColumnType;
            this.Variable = Variable;
            this.VariableArithmeticValue = VariableArithmeticValue;
            this.Arithmetic = Arithmetic;
        }

        /// <summary>
        /// Example: Variable 10, Addition of 2 and FactorValue 0.5 write (10 + 2) * 0.5 = 6.
        /// </summary>
        public DataColumn(string ColumnName, DataColumnType DataColumnType, IVariable Variable, IVariable VariableArithmeticValue, DataColumnBasicArithmetics Arithmetic, float FactorValue)
        {
            this.ColumnName = ColumnName;
            this.DataColumnType = DataColumnType;
            this.Variable = Variable;
            this.VariableArithmeticValue = VariableArithmeticValue;
            this.Arithmetic = Arithmetic;
            this.factorValue = FactorValue;
        }

        public string ColumnName
        {
            get;
            set;
        }

        public DataColumnType DataColumnType
        {
            get;
            set;
        }

        public IVariable Variable
        {
            get;
            set;
        }

        /// <summary>
        /// When null, the collectors ignore Arithmetic and write Variable times FactorValue.
        /// </summary>
        public IVariable VariableArithmeticValue
        {
            get;
            set;
        }

        public DataColumnBasicArithmetics Arithmetic
        {
            get;
            set;
        }

        public int EnergyMeterNumber
        {
            get;
            set;
        }

        // when set, a value change of the variable triggers a write
        public bool ValueChangedWriteTrigger
        {
            get
            {
                return valueChangedWriteTrigger;
            }

            set
            {
                valueChangedWriteTrigger = value;
            }
        }

        // the user defined factor which will be multiplicated with the final value by the collector
        public float FactorValue
        {
            get
            {
                return factorValue;
            }

            set
            {
                factorValue = value;
            }
        }
    }
}
