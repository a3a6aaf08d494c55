// Stand-in for DRAVEREX_LDAP.LdapUser, the signed-in user returned by the in-house LDAP sign-in
// service to the Sime program (Utilitaire.getLdapUser). Here it carries the entry of the local
// user file that matched (see LdapServer.cs for the file format).
namespace DRAVEREX_LDAP
{
    public class LdapUser
    {
        internal LdapUser(string login, string nom, string prenom, string mail)
        {
            Login = login;
            Nom = nom;
            Prenom = prenom;
            Mail = mail;
        }

        /// <summary>The login (uid) as written in the user file.</summary>
        public string Login { get; }

        /// <summary>Family name.</summary>
        public string Nom { get; }

        /// <summary>First name.</summary>
        public string Prenom { get; }

        /// <summary>Mail address (may be empty).</summary>
        public string Mail { get; }
    }
}
