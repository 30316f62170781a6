using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Bridelor.Core
{
    /// <summary>
    /// Knows the user groups, logs employees in against the machine database and enables (or shows)
    /// the registered controls only for members of the groups the control names. A login ends after
    /// ten minutes without user activity.
    /// </summary>
    public static class UserManagementServer
    {
        private static readonly TimeSpan LogoutAfterInactivity = TimeSpan.FromMinutes(10);

        private static readonly List<Usergroup> m_usergroups = new List<Usergroup>();
        private static readonly List<IUserManagementControl> m_controls = new List<IUserManagementControl>();
        private static readonly System.Threading.Timer m_logoutTimer = new System.Threading.Timer(delegate { LoggedEmployee = null; });
        private static Employee m_loggedEmployee;

        public static IMachineDatabase MachineDatabase { get; set; }

        /// <summary>
        /// Setting it updates every registered control; null logs out.
        /// </summary>
        public static Employee LoggedEmployee
        {
            get { return m_loggedEmployee; }
            set
            {
                m_loggedEmployee = value;
                lock (m_controls)
                {
                    foreach (IUserManagementControl control in m_controls)
                        ApplyAccess(control);
                }
                ReportUserIsActive();
            }
        }

        /// <summary>
        /// Adds the group (replacing one with the same ID) and stores its employees that the
        /// database does not know yet.
        /// </summary>
        public static void AddUsergroup(Usergroup usergroup, IMachineDatabase machineDatabase)
        {
            MachineDatabase = machineDatabase;
            lock (m_controls)
            {
                m_usergroups.RemoveAll(g => g.ID == usergroup.ID);
                m_usergroups.Add(usergroup);
            }

            machineDatabase.CheckEmployeesTable();
            foreach (Employee employee in usergroup.Employees)
            {
                if (machineDatabase.GetEmployee(employee.ID) == null)
                    machineDatabase.InsertEmployee(employee);
            }
        }

        /// <summary>
        /// Result: 1 logged in (LoggedEmployee is set), 2 the employee has no password yet and must
        /// set one, 3 unknown ID, 4 error, 0 wrong password. Without password (badge scan) a known
        /// ID is enough.
        /// </summary>
        public static void ProcessLogin(bool noPassword, int id, string password, out int result, out Employee employee)
        {
            employee = null;
            try
            {
                employee = MachineDatabase.GetEmployee(id);
                if (employee == null)
                    result = 3;
                else if (noPassword)
                    result = 1;
                else if (string.IsNullOrEmpty(employee.Password))
                    result = 2;
                else if (UserManagementHelper.VerifySaltedHash(password, employee.Password))
                    result = 1;
                else
                    result = 0;

                if (result == 1)
                {
                    employee.LastLogin = DateTime.Now;
                    MachineDatabase.UpdateEmployee(employee);
                    LoggedEmployee = employee;
                }
            }
            catch (Exception ex)
            {
                Logging.Write(ex);
                result = 4;
            }
        }

        /// <summary>
        /// Registers a control that names user groups and sets its state for the current login.
        /// </summary>
        public static void AddControl(IUserManagementControl control)
        {
            lock (m_controls)
            {
                if (!m_controls.Contains(control))
                    m_controls.Add(control);
            }
            ApplyAccess(control);
        }

        /// <summary>
        /// Called on each user action; restarts the time after which the login ends.
        /// </summary>
        public static void ReportUserIsActive()
        {
            if (m_loggedEmployee != null)
                m_logoutTimer.Change(LogoutAfterInactivity, Timeout.InfiniteTimeSpan);
        }

        private static void ApplyAccess(IUserManagementControl control)
        {
            Control c = control as Control;
            if (c == null)
                return;

            bool allowed = IsAllowed(control.Usergroups);
            MethodInvoker apply = delegate
            {
                if (control.UserManagementControlMode == UserManagementControlMode.Invisible)
                    c.Visible = allowed;
                else
                    c.Enabled = allowed;
            };

            if (c.InvokeRequired)
                c.BeginInvoke(apply);
            else
                apply();
        }

        private static bool IsAllowed(ObservableList<string> usergroupIds)
        {
            Employee employee = m_loggedEmployee;
            if (employee == null || usergroupIds == null)
                return false;

            lock (m_controls)
            {
                foreach (Usergroup group in m_usergroups)
                {
                    if (!group.Employees.Exists(e => e.ID == employee.ID))
                        continue;
                    for (int i = 0; i < usergroupIds.Count; i++)
                    {
                        if (usergroupIds[i] == group.ID.ToString())
                            return true;
                    }
                }
            }
            return false;
        }
    }
}
