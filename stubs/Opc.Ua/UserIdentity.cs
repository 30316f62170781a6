// Stands in for the OPC Foundation's Opc.Ua library; it is not that library. Written from the calls this project makes.
namespace Opc.Ua
{
    /// <summary>
    /// The user a session runs as: anonymous, or a user name with password. The stand-in server
    /// accepts every identity as given.
    /// </summary>
    public class UserIdentity
    {
        public UserIdentity()
        {
        }

        public UserIdentity(string username, string password)
        {
        }
    }
}
