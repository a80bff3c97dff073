/*
 * Command-line sample that logs a user into an LDAP directory through UsuarioAD.Logar and prints
 * the account's names, title and department, with the exit code telling usage error, refused login
 * or success apart.
 */
using System;
using Coruja.Model;

namespace Coruja.Example
{
    // Exemplo: entra no Active Directory pelo UsuarioAD.Logar e mostra quem entrou.
    // Uso: mono Coruja.Example.exe <caminho LDAP> <conta> <senha>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Uso: Coruja.Example <caminho LDAP> <conta> <senha>");
                // Exit code 2 marks missing arguments, kept apart from 1 for a refused login and 0
                // for success.
                return 2;
            }

            UsuarioAD usuario = new UsuarioAD().Logar(args[0], args[1], args[2]);

            if (!usuario.IsValid)
            {
                Console.Error.WriteLine("Login recusado: " + usuario.Erro);
                return 1;
            }

            Console.WriteLine("Usuário: " + usuario.LogonName + " (" + usuario.DisplayName + ")");
            Console.WriteLine("Nome: " + usuario.FirstName + " " + usuario.LastName);
            Console.WriteLine("Cargo: " + usuario.Title);
            Console.WriteLine("Departamento: " + usuario.Department);
            return 0;
        }
    }
}
