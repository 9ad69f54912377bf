// Stand-in for the maker's messaging sign-in service (Messanger, from the QjNet network library that is not
// available). Mainview_Load signs in with the AppSettings Username/Password when TempAuth is "true"; there is
// no server behind this stand-in, so signing in does nothing.
namespace charger
{
    public static class Messanger
    {
        public static void Login(string userName, string passWord)
        {
        }
    }
}
