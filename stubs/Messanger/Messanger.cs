// Stand-in for the maker's messaging sign-in service (Messanger, from the QjNet network library that is not
// available). Mainview_Load signs in with the AppSettings Username/Password when TempAuth is "true"; this
// stand-in has no server behind it: it only keeps the signed-in user for the running program.
namespace charger
{
    public static class Messanger
    {
        public static string User;

        public static bool Login(string userName, string passWord)
        {
            User = userName;
            return true;
        }
    }
}
