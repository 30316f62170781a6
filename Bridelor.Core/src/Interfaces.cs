/*
 * Contracts for HMI pieces: localised item lists, a machine database with table checks and
 * employee records, controls that set process values, process value history, touch input forms,
 * user group control, and the variable abstraction they share. IVariable is the common link:
 * setter controls and touch forms each hold one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Bridelor.Core
{
    public interface ILanguageItems
    {
        ObservableCollection<LanguageItem> LanguageItems { get; set; }
    }

    public interface IMachineDatabase
    {
        bool CheckAlarmHistoryTable();

        bool CheckEmployeesTable();

        /// <summary>
        /// Takes a table name and its column list, unlike the other checks, which take no
        /// arguments.
        /// </summary>
        bool CheckProcessValueTable(string TableName, List<Bridelor.Core.DataCollector.DataColumn> DataColumns);

        bool CheckProcessValueHistoryTable();

        string ConnectionString { get; }

        Employee GetEmployee(int id);

        void UpdateEmployee(Employee emp);

        void InsertEmployee(Employee emp);
    }

    public interface IProcessSetValueControl
    {
        object Value { get; set; }

        IVariable Variable { get; set; }

        string Name { get; set; }

        Control Parent { get; }

        bool IgnoreInProcessSetValuesServer { get; set; }
    }

    public interface IProcessValueHistory
    {
        bool WriteOnValueChangedFromPLC { get; set; }

        /// <summary>
        /// Receives the new value, the previous value and the variable name together, so an
        /// implementation can record the change on its own.
        /// </summary>
        bool WriteValue(double Value, double ValueOld, string VariableName);
    }

    internal interface ITouchForm
    {
        Control ControlToSend { get; set; }

        Type TypeValue { get; set; }

        IVariable Variable { get; set; }
    }

    public interface IUserManagementControl
    {
        UserManagementControlMode UserManagementControlMode { get; set; }

        ObservableList<string> Usergroups { get; set; }
    }

    public interface IVariable
    {
        event EventHandler<ItemValueChangedEventArgs> ValueChanged;

        string Name { get; set; }

        object Value { get; set; }

        /// <summary>
        /// Limits are typed as object, like Value, so comparing them needs a cast to the variable's
        /// actual type.
        /// </summary>
        object LimitMin { get; set; }

        object LimitMax { get; set; }

        string ControllerAddress { get; set; }
    }
}
