/*
 * Plain data for a locally kept package, grouping header strings such as NFSaida, Caixa, Cliente
 * and TabelaPreco with its PacoteItemLocalModel items. It does not derive from BaseModel, so no
 * change notifications are raised.
 */
using System;
using System.Collections.Generic;

namespace Coruja.Model
{
    public class PacoteLocalModel
    {
        #region Variáveis
        private int _id;
        private string _nfsaida;
        private string _codigo;
        private string _caixa;
        private string _usuario;
        private List<PacoteItemLocalModel> _itens;
        private string _cliente;
        private string _filial;
        private string _moeda;
        private string _tabelaPreco;
        private string _tabelaPrecoDesc;
        private string _transportadora;
        #endregion

        #region Propriedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string NFSaida
        {
            get { return _nfsaida; }
            set { _nfsaida = value; }
        }

        public String Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        /// <summary>
        /// Caixa here is a plain string, not a CaixaModel; each item also carries its own Caixa
        /// value, set independently.
        /// </summary>
        public string Caixa
        {
            get { return _caixa; }
            set { _caixa = value; }
        }

        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        /// Null until assigned, so callers must create the list before adding items. Each item
        /// keeps its own Checked, Bipado and Violado flags through its Pedido string.
        /// </summary>
        public List<PacoteItemLocalModel> Itens
        {
            get { return _itens; }
            set { _itens = value; }
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        public string Filial
        {
            get { return _filial; }
            set { _filial = value; }
        }

        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; }
        }

        public string TabelaPreco
        {
            get { return _tabelaPreco; }
            set { _tabelaPreco = value; }
        }

        /// <summary>
        /// TabelaPreco and TabelaPrecoDesc are stored separately, and nothing here keeps them
        /// consistent.
        /// </summary>
        public string TabelaPrecoDesc
        {
            get { return _tabelaPrecoDesc; }
            set { _tabelaPrecoDesc = value; }
        }

        public string Transportadora
        {
            get { return _transportadora; }
            set { _transportadora = value; }
        }
        #endregion
    }
}
