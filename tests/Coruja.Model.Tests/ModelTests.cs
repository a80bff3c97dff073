/*
 * Unit tests that pin down the models' observable rules: the PropertyChanged names each setter
 * raises and their order, TipoEmbalagem following Id, the reconference history, flags
 * round-tripping through Pedido, derived product quantities, and the domain check in UsuarioAD.
 * The notification test turns failed debug assertions into exceptions through a temporary trace
 * listener.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Coruja.Enum;
using Coruja.Model;
using Xunit;

namespace Coruja.Model.Tests
{
    public class ModelTests
    {
        #region Job 1: notificação de alteração
        /// <summary>
        /// Turns a Trace or Debug failure into an InvalidOperationException, so an assertion inside
        /// a model fails the test instead of only writing a message; other output is discarded.
        /// </summary>
        class FalhaListener : TraceListener
        {
            public override void Fail(string message) { throw new InvalidOperationException(message); }
            public override void Write(string message) { }
            public override void WriteLine(string message) { }
        }

        /// <summary>
        /// Subscribes before any setter runs and returns the live list, so it records every raised
        /// name in order, duplicates included.
        /// </summary>
        static List<string> Nomes(BaseModel model)
        {
            var nomes = new List<string>();
            model.PropertyChanged += (s, e) => nomes.Add(e.PropertyName);
            return nomes;
        }

        [Fact]
        public void SetterNotificaPropriaPropriedadeEDerivadas()
        {
            var listener = new FalhaListener();
            // Trace.Listeners is process-wide, hence the finally block that removes the listener
            // again.
            Trace.Listeners.Add(listener);
            try
            {
                var caixa = new CaixaModel();
                var nomesCaixa = Nomes(caixa);
                caixa.Codigo = "C1";
                caixa.QtdeTentativas = 1;
                Assert.Equal(new[] { "Codigo", "CodigoString", "QtdeTentativas" }, nomesCaixa);

                var produto = new ProdutoModel();
                var nomesProduto = Nomes(produto);
                produto.QtdeValidado = 1;
                Assert.Equal(new[] { "QtdeValidado", "Valido" }, nomesProduto);

                var config = new ConferenciaConfigModel();
                var nomesConfig = Nomes(config);
                config.Id = 1;
                config.TipoEmbalagem = TipoEmbalagemEnum.PorPacote;
                // TipoEmbalagem appears twice: once raised alongside Id, once for its own setter.
                Assert.Equal(new[] { "Id", "TipoEmbalagem", "TipoEmbalagem" }, nomesConfig);

                // An unknown property name is expected to trip an assertion, which the listener
                // turns into this exception.
                Assert.Throws<InvalidOperationException>(() => config.notifyPropertyChanged("TipoEmbalagemEnum"));
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
        }
        #endregion

        #region Job 2: configuração de embalagem
        [Fact]
        public void TipoEmbalagemSegueId()
        {
            var config = new ConferenciaConfigModel();
            // Id 0 is expected to mean PorPacote and Id 1 PorPeca; setting the type back writes 0
            // into Id.
            Assert.Equal(TipoEmbalagemEnum.PorPacote, config.TipoEmbalagem);

            config.Id = 1;
            Assert.Equal(TipoEmbalagemEnum.PorPeca, config.TipoEmbalagem);

            config.TipoEmbalagem = TipoEmbalagemEnum.PorPacote;
            Assert.Equal(0, config.Id);
        }
        #endregion

        #region Job 3: histórico de reconferência
        [Fact]
        public void HistoricoGuardaTentativasComItens()
        {
            var caixa = new CaixaModel { Codigo = "123" };
            Assert.Equal("Itens da caixa 123", caixa.CodigoString);

            caixa.AddHistorico();
            caixa.CleanListReconferencia();
            caixa.AddHistorico();
            // Adding history while the reconference list is empty is expected to record nothing,
            // leaving Historico null.
            Assert.Null(caixa.Historico);

            var lista = caixa.ListRecoferencia;
            lista.Add(new ProdutoModel { Codigo = "P1" });
            caixa.QtdeTentativas = 2;
            caixa.AddHistorico();
            caixa.CleanListReconferencia();

            var hist = Assert.Single(caixa.Historico);
            Assert.Equal(2, hist.Tentativa);
            // The entry holds the very list instance, not a copy, while the box then shows an
            // empty list.
            Assert.Same(lista, hist.ListaConferencia);
            Assert.Empty(caixa.ListRecoferencia);

            caixa.CleanReconferencia();
            Assert.Empty(caixa.Historico);
            // CleanReconferencia leaves an empty, non-null history and resets the attempt count.
            Assert.Equal(0, caixa.QtdeTentativas);
        }
        #endregion

        #region Job 4: flags do item de pacote local
        [Fact]
        public void FlagsIdaEVoltaPeloCampoPedido()
        {
            var item = new PacoteItemLocalModel { Checked = true, Bipado = false, Violado = true };
            item.PreencherCampo();
            // Flags are written as 1 or 0 in the order Checked, Bipado, Violado, separated by
            // commas.
            Assert.Equal("1,0,1", item.Pedido);

            var lido = new PacoteItemLocalModel { Pedido = item.Pedido };
            lido.PreencherFlags();
            Assert.True(lido.Checked && !lido.Bipado && lido.Violado);

            lido.Pedido = "0,1";
            lido.PreencherFlags();
            // With only two values, Violado is expected to stay true, as it was before.
            Assert.True(!lido.Checked && lido.Bipado && lido.Violado);

            var vazio = new PacoteItemLocalModel { Pedido = "" };
            vazio.PreencherFlags();
            // An empty Pedido on a fresh item is expected to leave Checked and Bipado true and
            // Violado false.
            Assert.True(vazio.Checked && vazio.Bipado && !vazio.Violado);
        }
        #endregion

        #region Job 5: quantidades do produto
        [Fact]
        public void QuantidadesFaltaExcessoEPacotes()
        {
            var produto = new ProdutoModel { Codigo = "REF1", CodigoBarra = "789", Cor = "Azul", Tamanho = "M", Descricao = "Camisa", Endereco = "A1", Qtde = 10, QtdeValidado = 3 };
            Assert.Equal(7, produto.QtdeRestante);
            // QtdeExcesso is QtdeValidado minus Qtde, 3 - 10 = -7; Falta and Excesso are expected
            // to be its parts clamped at zero.
            Assert.Equal(-7, produto.QtdeExcesso);
            Assert.Equal(7, produto.Falta);
            Assert.Equal(0, produto.Excesso);
            Assert.Equal(7, produto.QtdePct);
            produto.QtdeEmbalagem = 3;
            // With 7 remaining and packs of 3, the expected count is 2 whole packs.
            Assert.Equal(2, produto.QtdePct);

            produto.QtdeValidado = 12;
            Assert.Equal(0, produto.Falta);
            Assert.Equal(2, produto.Excesso);

            Assert.Equal("REF1 - Camisa - A1", produto.DescricaoReferencia);
            Assert.Equal("REF1 - 789 - Azul - M - Camisa - A1", produto.DescricaoSKU);
        }
        #endregion

        #region Job 6: domínio do login
        [Fact]
        public void DominioConfereComHostLdapSemAcentos()
        {
            var valido = new UsuarioAD("joao", "coruja", "LDAP://Corujá.local/dc=coruja,dc=local");
            // The domain "coruja" is expected to match the host "Corujá.local" once accents and
            // case are set aside.
            Assert.True(valido.IsValid);
            Assert.Equal("joao", valido.LogonName);

            var outro = new UsuarioAD("joao", "outra", "LDAP://coruja.local");
            Assert.False(outro.IsValid);
            Assert.Null(outro.LogonName);
        }
        #endregion
    }
}
