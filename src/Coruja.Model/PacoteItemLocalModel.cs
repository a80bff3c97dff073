/*
 * Plain data for one locally kept package item, with product, colour, size, price, barcode and
 * invoice fields. PreencherCampo packs its Checked, Bipado and Violado flags into the Pedido
 * string, and PreencherFlags reads them back. The two methods must be used as a pair for the flags
 * to survive a trip through Pedido.
 */
using System;
using System.Linq;

namespace Coruja.Model
{
    public class PacoteItemLocalModel
    {
        private int _id;
        private string _itemImpressao;
        private string _nfsaida;
        private string _pedido;
        private string _caixa;
        private string _produto;
        private string _cor;
        /// <summary>
        /// Tamanho is numeric while TamanhoDesc holds text; the two are set independently.
        /// </summary>
        private int _tamanho;
        private int _qtdeValidado;
        private int _qtde;
        private int _pacoteId;
        private string _corDesc;
        private string _produtoDesc;
        private int _qtdeEmbalagem;
        private string _tamanhoDesc;
        private string _codigoBarra;
        private decimal _preco;
        private string _endereco;
        private string _chaveNFE;
        private bool _checked;
        private bool _bipado;
        /// <summary>
        /// These three flags are the only data PreencherCampo writes into Pedido and PreencherFlags
        /// reads back from it.
        /// </summary>
        private bool _violado;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string ItemImpressao
        {
            get { return _itemImpressao; }
            set { _itemImpressao = value; }
        }

        public String NF_Saida
        {
            get { return _nfsaida; }
            set { _nfsaida = value; }
        }

        public String Pedido
        {
            get { return _pedido; }
            set { _pedido = value; }
        }

        public string Caixa
        {
            get { return _caixa; }
            set { _caixa = value; }
        }

        public String Produto
        {
            get { return _produto; }
            set { _produto = value; }
        }

        public String Cor
        {
            get { return _cor; }
            set { _cor = value; }
        }

        public int Tamanho
        {
            get { return _tamanho; }
            set { _tamanho = value; }
        }

        public int QtdeValidado
        {
            get { return _qtdeValidado; }
            set { _qtdeValidado = value; }
        }

        public int Qtde
        {
            get { return _qtde; }
            set { _qtde = value; }
        }

        public int PacoteId
        {
            get { return _pacoteId; }
            set { _pacoteId = value; }
        }

        public string CorDesc
        {
            get { return _corDesc; }
            set { _corDesc = value; }
        }

        public string ProdutoDesc
        {
            get { return _produtoDesc; }
            set { _produtoDesc = value; }
        }

        public int QtdeEmbalagem
        {
            get { return _qtdeEmbalagem; }
            set { _qtdeEmbalagem = value; }
        }

        public string TamanhoDesc
        {
            get { return _tamanhoDesc; }
            set { _tamanhoDesc = value; }
        }

        public string CodigoBarra
        {
            get { return _codigoBarra; }
            set { _codigoBarra = value; }
        }

        public decimal Preco
        {
            get { return _preco; }
            set { _preco = value; }
        }
        
        public string Endereco
        {
            get { return _endereco; }
            set { _endereco = value; }
        }

        public string ChaveNFE
        {
            get { return _chaveNFE; }
            set { _chaveNFE = value; }
        }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }

        public bool Bipado
        {
            get { return _bipado; }
            set { _bipado = value; }
        }

        public bool Violado
        {
            get { return _violado; }
            set { _violado = value; }
        }

        /// <summary>
        /// Parses Pedido as comma-separated flags, where only the exact text "1" means true. For
        /// example, "1,0" sets Checked true and Bipado false, and "0,1,1" also sets Violado true.
        /// Parts beyond the third are ignored.
        /// </summary>
        public void PreencherFlags()
        {
            if (!string.IsNullOrEmpty(Pedido))
            {
                string[] checkFlags = Pedido.Split(',');

                // A single part, such as "1", matches neither branch and leaves every flag as it
                // was; with two parts Violado is left untouched.
                if (checkFlags.Count() == 2)
                {
                    Checked = (checkFlags[0] == "1") ? true : false;
                    Bipado = (checkFlags[1] == "1") ? true : false;
                }
                else if (checkFlags.Count() >= 3)
                {
                    Checked = (checkFlags[0] == "1") ? true : false;
                    Bipado = (checkFlags[1] == "1") ? true : false;
                    Violado = (checkFlags[2] == "1") ? true : false;
                }
            }
            else
            {
                // With no Pedido the item counts as checked and beeped, and Violado keeps its
                // current value.
                Checked = true;
                Bipado = true;
            }
        }

        /// <summary>
        /// Always writes all three flags and replaces whatever Pedido held. For example, Checked
        /// true, Bipado false and Violado true give "1,0,1", and PreencherFlags on that text
        /// restores the same three values.
        /// </summary>
        public void PreencherCampo()
        {
            Pedido = (Checked ? "1" : "0") + "," + (Bipado ? "1" : "0") + "," + (Violado ? "1" : "0");
        }
    }
}
