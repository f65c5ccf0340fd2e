// Stand-in for FENVIDEX's registration check, which is the maker's own and is not written here.
// It always refuses: no call and password register this copy.
namespace ZalleDor
{
    public static class RegistrationCheck
    {
        public static bool IsValidPassword(string call, string password)
        {
            return false;
        }
    }
}
