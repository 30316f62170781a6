using System;

namespace Bridelor.Core
{
    /// <summary>
    /// Person who logs in at the HMI with a personnel number (ID). Password holds the salted hash
    /// made by UserManagementHelper.CreateSaltedHash; an empty one must be set at the next login.
    /// </summary>
    public class Employee
    {
        public Employee(int id, string name)
        {
            ID = id;
            Username = name;
        }

        public int ID { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public DateTime LastLogin { get; set; }
    }
}
