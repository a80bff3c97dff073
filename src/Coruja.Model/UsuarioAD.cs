/*
 * Holds Active Directory user attributes plus an IsValid flag and an Erro message, and works with
 * the directory through System.DirectoryServices. Logar binds with the supplied credentials and
 * looks the account up by sAMAccountName. It then builds a new instance from the SearchResult. Any
 * failure on that path comes back as an instance with IsValid false and the exception message. The
 * name/domain/LDAP constructor only compares domain names locally, and ChangePassword reports its
 * outcome as a Boolean. Logar and ChangePassword read no instance state, so an object from the
 * parameterless constructor is enough to call them.
 */
using System;
using System.DirectoryServices;
using System.Linq;
using System.Text;
using Utility.Comunication;
using Utility.Extensions;

namespace Coruja.Model
{
    public class UsuarioAD
    {
        //Dados AD
        public String Id { get; set; }
        public String Domain { get; set; }
        public String FirstName { get; set; }
        public String LastName { get; set; }
        public String DisplayName { get; set; }
        public String Description { get; set; }
        public String UserPrincipalName { get; set; }
        public String LogonName { get; set; }
        public String ScriptPath { get; set; }
        public String Title { get; set; }
        public String Department { get; set; }
        public String Company { get; set; }
        public String Manager { get; set; }

        public Boolean IsValid { get; set; }
        public String Erro { get; set; }

        public UsuarioAD() { IsValid = false; }

        public UsuarioAD(Boolean isValid, String erro)
        {
            IsValid = isValid;
            Erro = erro;
        }

        /// <summary>
        /// Reads each attribute through the GetProperty extension. If any read throws, IsValid
        /// becomes false and Erro holds the message, while the properties assigned before the
        /// failure keep their values. Domain and ScriptPath are not filled here.
        /// </summary>
        public UsuarioAD(SearchResult searchResult)
        {
            try
            {
                Id = searchResult.GetProperty("ID");
                FirstName = searchResult.GetProperty("givenName");
                LastName = searchResult.GetProperty("sn");
                DisplayName = searchResult.GetProperty("displayName");
                Description = searchResult.GetProperty("description");
                UserPrincipalName = searchResult.GetProperty("userPrincipalName");
                LogonName = searchResult.GetProperty("sAMAccountName");
                Title = searchResult.GetProperty("title");
                Department = searchResult.GetProperty("department");
                Company = searchResult.GetProperty("company");
                Manager = searchResult.GetProperty("manager");

                IsValid = true;
            }
            catch (Exception ex)
            {
                IsValid = false;
                Erro = ex.Message;
            }
        }

        public UsuarioAD(String name, String domain, String LDAP)
        {
            IsValid = false;
            LDAP = LDAP.Replace("LDAP://", "");
            var split = LDAP.Split('.');
            if (split.Count() > 0)
            {
                var ldapDomain = split[0];
                if (Texto.UpperRemoverAcentos(ldapDomain) == Texto.UpperRemoverAcentos(domain))
                {
                    LogonName = name;
                    IsValid = true;
                }
            }
        }

        /// <summary>
        /// The DirectoryEntry does not bind until it is used. Wrong credentials or an unreachable
        /// path therefore surface as an exception from FindOne and return as IsValid false with the
        /// message.
        /// </summary>
        public UsuarioAD Logar(String path, String name, String pwd)
        {
            DirectoryEntry entry = new DirectoryEntry(path, name, pwd);

            try
            {
                //Bind to the native AdsObject to force authentication.   
                DirectorySearcher search = new DirectorySearcher(entry);

                search.Filter = "(SAMAccountName=" + EscapeLdapFilter(name) + ")";
                search.PropertiesToLoad.Add("ID");
                search.PropertiesToLoad.Add("cn");
                search.PropertiesToLoad.Add("SAMAccountName");
                search.PropertiesToLoad.Add("givenname");
                search.PropertiesToLoad.Add("sn");
                search.PropertiesToLoad.Add("displayName");
                search.PropertiesToLoad.Add("userPrincipalName");
                search.PropertiesToLoad.Add("title");
                search.PropertiesToLoad.Add("department");
                search.PropertiesToLoad.Add("company");
                search.PropertiesToLoad.Add("manager");

                // FindOne returns null when no account matches, and that null is passed to the
                // SearchResult constructor as it is.
                SearchResult result = search.FindOne();

                return new UsuarioAD(result);
            }
            catch (Exception ex)
            {
                return new UsuarioAD(false, ex.Message);
            }
        }

        /// <summary>
        /// Binds as the user with Secure authentication and calls the directory's ChangePassword
        /// with the old and new password. CommitChanges runs only after Invoke succeeds, and an
        /// exception from either returns false.
        /// </summary>
        public Boolean ChangePassword(String path, String name, String pwd, String newPwd)
        {
            DirectoryEntry entry = new DirectoryEntry(path, name, pwd, AuthenticationTypes.Secure);

            try
            {
                entry.Invoke("ChangePassword", new object[] { pwd, newPwd });
                entry.CommitChanges();
            }
            catch (Exception E)
            {
                var erro = "Erro ao mudar a senha. Detalhe: " + E.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes each character with special meaning in an LDAP filter as a backslash plus two hex
        /// digits, so the name cannot change the filter's structure; "a*(b" becomes "a\2a\28b".
        /// Null or empty input is returned unchanged, which leaves the filter as
        /// "(SAMAccountName=)".
        /// </summary>
        private static String EscapeLdapFilter(String value)
        {
            if (String.IsNullOrEmpty(value))
                return value;

            var sb = new StringBuilder();
            foreach (var c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\5c"); break;
                    case '*': sb.Append("\\2a"); break;
                    case '(': sb.Append("\\28"); break;
                    case ')': sb.Append("\\29"); break;
                    case '\0': sb.Append("\\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }
    }
}
