/*
 * Order model that notifies bound views for most header, totals and box fields, while dates, user,
 * version, flags and the item list are plain storage. Totals such as Qtde, Valor, QtdeExcesso and
 * ValorFalta are stored as given; nothing here computes them from Itens.
 */
using System;
using System.Collections.Generic;

namespace Coruja.Model
{
    public class PedidoModel : BaseModel
    {
        private string _codigo;
        private string _moeda;
        private string _cliente;
        private string _clienteEntrega;
        private string _filial;
        private string _tabelaPrecoCodigo;
        private string _tabelaPreco;
        private int _qtde;
        private decimal _valor;
        private int _qtdeExcesso;
        private decimal _valorExcesso;
        private int _qtdeFalta;
        private decimal _valorFalta;
        private string _transportadora;
        private string _tipoCaixa;
        private string _caixa;
        private decimal _pesoCaixa;
        private DateTime _dataCad;
        private int _tipo;
        private List<ProdutoModel> _itens;
        private string _tipoCliente;
        private int _idPacoteAberto;
        private string _usuario;
        private string _versao;
        private bool _isFechado;
        private string _cidadeEntrega;
        private string _ufEntrega;
        private DateTime _dataEntrega;
        private int _qtdeCancelado;
        private decimal _porcentagem;
        private string _romaneios;
        private string _pedidos;
        private string _nFSaida;
        private string _romaneio;
        private bool _isParcial;

        /// <summary>
        /// Each string passed to OnPropertyChanged must match its property name, since BaseModel
        /// checks it against the real properties in DEBUG builds; renaming a property means
        /// updating the string too.
        /// </summary>
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; OnPropertyChanged("Codigo"); }
        }

        /// <summary>
        /// Unlike Codigo, Romaneio raises no notification, so a bound view will not see changes to
        /// it. Romaneios below is a separate string, not derived from this one.
        /// </summary>
        public string Romaneio
        {
            get { return _romaneio; }
            set { _romaneio = value; }
        }

        public string Moeda
        {
            get { return _moeda; }
            set { _moeda = value; OnPropertyChanged("Moeda"); }
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; OnPropertyChanged("Cliente"); }
        }

        public string ClienteEntrega
        {
            get { return _clienteEntrega; }
            set { _clienteEntrega = value; OnPropertyChanged("ClienteEntrega"); }
        }

        public string Filial
        {
            get { return _filial; }
            set { _filial = value; OnPropertyChanged("Filial"); }
        }

        public string TabelaPrecoCodigo
        {
            get { return _tabelaPrecoCodigo; }
            set { _tabelaPrecoCodigo = value; OnPropertyChanged("TabelaPrecoCodigo"); }
        }

        public string TabelaPreco
        {
            get { return _tabelaPreco; }
            set { _tabelaPreco = value; OnPropertyChanged("TabelaPreco"); }
        }

        public int Qtde
        {
            get { return _qtde; }
            set { _qtde = value; OnPropertyChanged("Qtde"); }
        }

        /// <summary>
        /// Valor, ValorExcesso and ValorFalta are independent decimals; setting QtdeFalta, for
        /// example, leaves ValorFalta unchanged.
        /// </summary>
        public decimal Valor
        {
            get { return _valor; }
            set { _valor = value; OnPropertyChanged("Valor"); }
        }

        public int QtdeExcesso
        {
            get { return _qtdeExcesso; }
            set { _qtdeExcesso = value; OnPropertyChanged("QtdeExcesso"); }
        }

        public decimal ValorExcesso
        {
            get { return _valorExcesso; }
            set { _valorExcesso = value; OnPropertyChanged("ValorExcesso"); }
        }

        public int QtdeFalta
        {
            get { return _qtdeFalta; }
            set { _qtdeFalta = value; OnPropertyChanged("QtdeFalta"); }
        }

        public decimal ValorFalta
        {
            get { return _valorFalta; }
            set { _valorFalta = value; OnPropertyChanged("ValorFalta"); }
        }

        public string Transportadora
        {
            get { return _transportadora; }
            set { _transportadora = value; OnPropertyChanged("Transportadora"); }
        }

        public string TipoCaixa
        {
            get { return _tipoCaixa; }
            set { _tipoCaixa = value; OnPropertyChanged("TipoCaixa"); }
        }

        public string Caixa
        {
            get { return _caixa; }
            set { _caixa = value; OnPropertyChanged("Caixa"); }
        }

        /// <summary>
        /// PesoCaixa is stored as given, with no unit or range check.
        /// </summary>
        public decimal PesoCaixa
        {
            get { return _pesoCaixa; }
            set { _pesoCaixa = value; OnPropertyChanged("PesoCaixa"); }
        }

        /// <summary>
        /// A DateTime left unset reads as DateTime.MinValue, the struct default; the same holds for
        /// DataEntrega.
        /// </summary>
        public DateTime DataCad
        {
            get { return _dataCad; }
            set { _dataCad = value; }
        }

        /// <summary>
        /// Tipo is a bare int; no enum or range check is applied.
        /// </summary>
        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; OnPropertyChanged("Tipo"); }
        }

        /// <summary>
        /// Null until assigned, and the setter raises no notification, so replacing the list does
        /// not refresh bound views.
        /// </summary>
        public List<ProdutoModel> Itens
        {
            get { return _itens; }
            set { _itens = value; }
        }

        public string TipoCliente
        {
            get { return _tipoCliente; }
            set { _tipoCliente = value; OnPropertyChanged("TipoCliente"); }
        }

        /// <summary>
        /// From here down to IsParcial, every property except NFSaida raises no notification, so
        /// changes go unseen by bound views.
        /// </summary>
        public int IdPacoteAberto
        {
            get { return _idPacoteAberto; }
            set { _idPacoteAberto = value; }
        }

        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        public string Versao
        {
            get { return _versao; }
            set { _versao = value; }
        }

        public bool IsFechado
        {
            get { return _isFechado; }
            set { _isFechado = value; }
        }

        public string CidadeEntrega
        {
            get { return _cidadeEntrega; }
            set { _cidadeEntrega = value; }
        }

        public string UFEntrega
        {
            get { return _ufEntrega; }
            set { _ufEntrega = value; }
        }
        
        public DateTime DataEntrega
        {
            get { return _dataEntrega;  }
            set { _dataEntrega = value;  }
        }

        public int QtdeCancelado
        {
            get { return _qtdeCancelado;  }
            set { _qtdeCancelado = value;  }
        }

        /// <summary>
        /// Porcentagem is stored as set; nothing here derives it from Qtde or QtdeCancelado.
        /// </summary>
        public decimal Porcentagem
        {
            get { return _porcentagem; }
            set { _porcentagem = value; }
        }

        public string Romaneios
        {
            get { return _romaneios; }
            set { _romaneios = value; }
        }

        /// <summary>
        /// Pedidos and Romaneios are plain strings, and this class does not parse any list they
        /// contain.
        /// </summary>
        public string Pedidos
        {
            get { return _pedidos; }
            set { _pedidos = value; }
        }

        public string NFSaida
        {
            get { return _nFSaida; }
            // NFSaida is the only late property that notifies, so views bound to it refresh when
            // it changes.
            set { _nFSaida = value; OnPropertyChanged("NFSaida"); }
        }


        /// <summary>
        /// IsParcial and IsFechado are independent flags, and nothing here stops both from being
        /// true at once.
        /// </summary>
        public bool IsParcial
        {
            get { return _isParcial; }
            set { _isParcial = value; }
        }
    }
}
