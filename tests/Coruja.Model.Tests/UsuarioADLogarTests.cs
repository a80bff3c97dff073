/*
 * Integration test that runs the Node server in stubs/ldap on a free loopback port for each test
 * instance and logs in against it: a correct password must fill the directory attributes, a wrong
 * one must give an invalid user with an error text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Coruja.Model;
using Xunit;

namespace Coruja.Model.Tests
{
    // Sobe o substituto do Active Directory (stubs/ldap) numa porta própria enquanto o teste roda.
    public class UsuarioADLogarTests : IDisposable
    {
        private readonly Process _servidor;
        private readonly string _caminho;

        public UsuarioADLogarTests()
        {
            // Binding to port 0 lets the system pick a free port, which is read and released for
            // the Node server to bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int porta = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var pasta = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binaries' folder until one containing stubs/ldap is found.
            while (!Directory.Exists(Path.Combine(pasta.FullName, "stubs", "ldap")))
            {
                pasta = pasta.Parent;
            }

            var inicio = new ProcessStartInfo("node", "server.js " + porta)
            {
                WorkingDirectory = Path.Combine(pasta.FullName, "stubs", "ldap"),
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            _servidor = Process.Start(inicio);
            // Waits for the server's first output line before the LDAP path is built and used.
            _servidor.StandardOutput.ReadLine();

            _caminho = "LDAP://127.0.0.1:" + porta + "/dc=coruja,dc=local";
        }

        public void Dispose()
        {
            // xUnit disposes each test-class instance after its test, so the server process is
            // stopped and waited for here.
            _servidor.Kill();
            _servidor.WaitForExit();
        }

        [Fact]
        public void LogarPreencheUsuarioDoDiretorioOuDaErro()
        {
            var usuario = new UsuarioAD().Logar(_caminho, "joao", "Coruja@2026");

            Assert.True(usuario.IsValid, usuario.Erro);
            Assert.Equal("joao", usuario.LogonName);
            Assert.Equal("João", usuario.FirstName);
            Assert.Equal("Silva", usuario.LastName);
            Assert.Equal("João Silva", usuario.DisplayName);
            Assert.Equal("Conferente", usuario.Title);

            var recusado = new UsuarioAD().Logar(_caminho, "joao", "errada");

            Assert.False(recusado.IsValid);
            Assert.False(string.IsNullOrEmpty(recusado.Erro));
        }
    }
}
