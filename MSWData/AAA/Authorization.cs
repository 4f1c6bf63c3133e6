/*
 * The signed-in operator. The program has no sign-in screen, so the start sets it from the
 * configured operator.
 */
namespace MSWData.AAA
{
    public class Credentials
    {
        public Credentials(string username)
        {
            this.username = username;
        }

        public string username { get; }
    }

    public static class Authorization
    {
        public static Credentials credentials;
    }
}
