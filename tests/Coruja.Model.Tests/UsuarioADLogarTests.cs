using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Coruja.Model;
using Xunit;

namespace Coruja.Model.Tests
{
    // Sobe o substituto do Active Directory (stubs/ldap) numa porta própria enquanto os testes rodam.
    public class DiretorioFixture : IDisposable
    {
        private readonly Process _servidor;

        public string Caminho { get; private set; }

        public DiretorioFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int porta = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var pasta = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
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
            _servidor.StandardOutput.ReadLine();

            Caminho = "LDAP://127.0.0.1:" + porta + "/dc=coruja,dc=local";
        }

        public void Dispose()
        {
            _servidor.Kill();
            _servidor.WaitForExit();
        }
    }

    public class UsuarioADLogarTests : IClassFixture<DiretorioFixture>
    {
        private readonly DiretorioFixture _diretorio;

        public UsuarioADLogarTests(DiretorioFixture diretorio)
        {
            _diretorio = diretorio;
        }

        [Fact]
        public void LogarPreencheUsuarioDoDiretorioOuDaErro()
        {
            var usuario = new UsuarioAD().Logar(_diretorio.Caminho, "joao", "Coruja@2026");

            Assert.True(usuario.IsValid, usuario.Erro);
            Assert.Equal("joao", usuario.LogonName);
            Assert.Equal("João", usuario.FirstName);
            Assert.Equal("Silva", usuario.LastName);
            Assert.Equal("João Silva", usuario.DisplayName);
            Assert.Equal("Conferente", usuario.Title);

            var recusado = new UsuarioAD().Logar(_diretorio.Caminho, "joao", "errada");

            Assert.False(recusado.IsValid);
            Assert.False(string.IsNullOrEmpty(recusado.Erro));
        }
    }
}
