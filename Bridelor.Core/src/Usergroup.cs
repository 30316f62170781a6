using System.Collections.Generic;

namespace Bridelor.Core
{
    /// <summary>
    /// Group of employees; controls name the IDs of the groups that may use them.
    /// </summary>
    public class Usergroup
    {
        public int ID { get; set; }

        public string Name { get; set; }

        public List<Employee> Employees { get; } = new List<Employee>();
    }
}
