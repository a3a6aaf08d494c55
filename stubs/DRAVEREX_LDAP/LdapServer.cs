// Stand-in for DRAVEREX_LDAP.LdapServer, the in-house LDAP sign-in service the Sime program calls from
// Utilitaire.getLdapUser. It never contacts the directory host given to the constructor: it checks
// the login and password against a local user file.
//
// User file: "ldap-users.txt" in the program's folder (AppDomain.CurrentDomain.BaseDirectory),
// UTF-8 text, one user a line, fields separated by ';':
//
//     login;sha256;nom;prenom;mail
//
//   login   the sign-in name (uid), matched without regard to case; must not be empty
//   sha256  SHA-256 of the UTF-8 bytes of the password, 64 hexadecimal digits (either case),
//           e.g. from a shell: printf '%s' 'the password' | sha256sum
//   nom     family name, prenom first name, mail address (may be empty)
//
// Blank lines and lines starting with '#' are ignored. The file is read again on every sign-in.
// If the file is missing, unreadable, has a line that does not follow this format, or names the
// same login twice, nobody is let in.
//
// Authentification returns the LdapUser only when the login is in the file AND the password's hash
// matches; otherwise it returns null. The out code is:
//   "OK"                      signed in (user returned)
//   "IDENTIFIANTS_INVALIDES"  unknown login or wrong password (same code for both)
//   "SAISIE_INCOMPLETE"       login or password empty or null
//   "ANNUAIRE_INDISPONIBLE"   the user file is missing, unreadable or malformed
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DRAVEREX_LDAP
{
    public class LdapServer
    {
        internal const string FileName = "ldap-users.txt";
        internal const string CodeOk = "OK";
        internal const string CodeInvalidCredentials = "IDENTIFIANTS_INVALIDES";
        internal const string CodeIncompleteInput = "SAISIE_INCOMPLETE";
        internal const string CodeDirectoryUnavailable = "ANNUAIRE_INDISPONIBLE";
        private static readonly string NoHash = new string('0', 64);

        private readonly string host;
        private readonly int port;
        private readonly string baseDn;
        private readonly string filterFormat;

        /// <summary>Keeps the directory settings the program gives; they are not used to connect anywhere.</summary>
        public LdapServer(string host, int port, string baseDn, string filterFormat)
        {
            this.host = host;
            this.port = port;
            this.baseDn = baseDn;
            this.filterFormat = filterFormat;
        }

        /// <summary>
        /// Checks <paramref name="login"/> and <paramref name="password"/> against the user file.
        /// Returns the user, or null with the reason in <paramref name="code"/>.
        /// </summary>
        public LdapUser Authentification(string login, string password, out string code)
        {
            if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(password))
            {
                code = CodeIncompleteInput;
                return null;
            }

            Dictionary<string, string[]> entries = ReadUserFile();
            if (entries == null)
            {
                code = CodeDirectoryUnavailable;
                return null;
            }

            // The hash is computed for an unknown login too, so the answer time does not tell
            // which logins exist.
            string[] entry;
            bool known = entries.TryGetValue(login, out entry);
            bool passwordMatches = HashMatches(password, known ? entry[1] : NoHash);
            if (!known || !passwordMatches)
            {
                code = CodeInvalidCredentials;
                return null;
            }

            code = CodeOk;
            return new LdapUser(entry[0], entry[2], entry[3], entry[4]);
        }

        /// <summary>Entries by login (case-insensitive), or null when the file cannot be trusted.</summary>
        private static Dictionary<string, string[]> ReadUserFile()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
            string[] lines;
            try
            {
                lines = File.ReadAllLines(path, Encoding.UTF8);
            }
            catch (Exception)
            {
                return null;
            }

            var entries = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
            foreach (string rawLine in lines)
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith("#", StringComparison.Ordinal)) continue;

                string[] fields = line.Split(';');
                if (fields.Length != 5) return null;
                for (int i = 0; i < fields.Length; i++) fields[i] = fields[i].Trim();
                if (fields[0].Length == 0 || !IsSha256Hex(fields[1])) return null;
                if (entries.ContainsKey(fields[0])) return null;
                entries.Add(fields[0], fields);
            }
            return entries;
        }

        private static bool IsSha256Hex(string text)
        {
            if (text.Length != 64) return false;
            foreach (char c in text)
            {
                if (!Uri.IsHexDigit(c)) return false;
            }
            return true;
        }

        private static bool HashMatches(string password, string expectedHex)
        {
            byte[] actual;
            using (SHA256 sha = SHA256.Create())
            {
                actual = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
            }
            // Compares every byte whatever the first difference, so timing does not tell how much matched.
            int difference = 0;
            for (int i = 0; i < actual.Length; i++)
            {
                int expected = Convert.ToInt32(expectedHex.Substring(2 * i, 2), 16);
                difference |= actual[i] ^ expected;
            }
            return difference == 0;
        }
    }
}
