/*
 * Holds one product line for data binding. Each settable property stores its value and raises
 * change notification through the inherited OnPropertyChanged. The read-only properties derive
 * text labels, shortfall and surplus counts, a status brush and a package count from Qtde,
 * QtdeValidado and QtdeEmbalagem. Derived values are recomputed on every read, and none of them
 * raise their own notification. The QtdeValidado setter is the only one that also announces a
 * derived property, Valido.
 */
using System;
using System.Windows.Media;

namespace Coruja.Model
{
    public class ProdutoModel : BaseModel
    {
        private String _pedido;
        public String Pedido
        {
            get { return _pedido; }
            set { _pedido = value; OnPropertyChanged("Pedido"); }
        }

        private String _nfSaida;
        public String NFSaida
        {
            get { return _nfSaida; }
            set { _nfSaida = value; OnPropertyChanged("NFSaida"); }
        }

        private String _codigo;
        public String Codigo
        {
            get { return _codigo; }
            set { _codigo = value; OnPropertyChanged("Codigo"); }
        }
        /// <summary>
        /// Joins Codigo, Descricao and Endereco with " - ". A null part becomes an empty segment,
        /// so Codigo "A1", Descricao null and Endereco "B2" give "A1 -  - B2".
        /// </summary>
        public String DescricaoReferencia
        {
            get { return Codigo + " - " + Descricao + " - " + Endereco; }
        }
        /// <summary>
        /// Joins six parts in the order Codigo, CodigoBarra, Cor, Tamanho, Descricao, Endereco.
        /// CodigoBarra starts as "" from the constructor.
        /// </summary>
        public String DescricaoSKU
        {
            get { return Codigo + " - " + CodigoBarra + " - " + Cor + " - " + Tamanho + " - " + Descricao + " - " + Endereco; }
        }

        private String _codigoBarra;
        public String CodigoBarra
        {
            get { return _codigoBarra; }
            set { _codigoBarra = value; OnPropertyChanged("CodigoBarra"); }
        }

        private String _descricao;
        public String Descricao
        {
            get { return _descricao; }
            set { _descricao = value; OnPropertyChanged("Descricao"); }
        }

        private String _tamanho;
        public String Tamanho
        {
            get { return _tamanho; }
            set { _tamanho = value; OnPropertyChanged("Tamanho"); }
        }

        private Int32 _tamanhoOrder;
        public Int32 TamanhoOrder
        {
            get { return _tamanhoOrder; }
            set { _tamanhoOrder = value; OnPropertyChanged("TamanhoOrder"); }
        }

        private String _cor;
        public String Cor
        {
            get { return _cor; }
            set { _cor = value; OnPropertyChanged("Cor"); }
        }

        private String _corCodigo;
        public String CorCodigo
        {
            get { return _corCodigo; }
            set { _corCodigo = value; OnPropertyChanged("CorCodigo"); }
        }

        private Decimal _peso;
        public Decimal Peso
        {
            get { return _peso; }
            set { _peso = value; OnPropertyChanged("Peso"); }
        }

        private Int32 _qtde;
        public Int32 Qtde
        {
            get { return _qtde; }
            set { _qtde = value; OnPropertyChanged("Qtde"); }
        }

        private Int32 _qtdeValidado;
        public Int32 QtdeValidado
        {
            get { return _qtdeValidado; }
            // Raising Valido here lets bindings on the status brush refresh when the validated
            // count changes. QtdeRestante, Falta, Excesso and QtdePct get no notification from
            // this setter.
            set { _qtdeValidado = value; OnPropertyChanged("QtdeValidado"); OnPropertyChanged("Valido"); }
        }

        /// <summary>
        /// Signed difference: with Qtde 10 and QtdeValidado 12 it is -2, so a non-negative
        /// shortfall comes from Falta instead.
        /// </summary>
        public Int32 QtdeRestante
        {
            get { return (Qtde - QtdeValidado); }
        }

        /// <summary>
        /// Mirror of QtdeRestante; it stays negative while fewer than Qtde have been validated.
        /// </summary>
        public Int32 QtdeExcesso
        {
            get { return (QtdeValidado - Qtde); }
        }

        /// <summary>
        /// Shortfall clamped at zero: Qtde 10 with QtdeValidado 7 gives 3, and with QtdeValidado 12
        /// gives 0.
        /// </summary>
        public Int32 Falta
        {
            get
            {
                Int32 i = (Qtde - QtdeValidado);
                if (i > 0)
                    return i;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Surplus clamped at zero: Qtde 10 with QtdeValidado 12 gives 2, and with QtdeValidado 7
        /// gives 0.
        /// </summary>
        public Int32 Excesso
        {
            get
            {
                Int32 i = (QtdeValidado - Qtde);
                if (i > 0)
                    return i;
                else
                    return 0;
            }
        }

        private String _grade;
        public String Grade
        {
            get { return _grade; }
            set { _grade = value; OnPropertyChanged("Grade"); }
        }

        private Boolean _isSelected;
        public Boolean IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; OnPropertyChanged("IsSelected"); }
        }

        private Boolean _isErro;
        public Boolean IsErro
        {
            get { return _isErro; }
            set { _isErro = value; OnPropertyChanged("IsErro"); }
        }

        /// <summary>
        /// Checks run in order. Red when more than Qtde were validated, GreenYellow on an exact
        /// match (including both zero), otherwise White while items remain.
        /// </summary>
        public SolidColorBrush Valido
        {
            get
            {
                if (QtdeValidado > Qtde)
                    return Brushes.Red;
                if (QtdeValidado == Qtde)
                    return Brushes.GreenYellow;

                return Brushes.White;
            }
        }

        private Decimal _preco;
        public Decimal Preco
        {
            get { return _preco; }
            set { _preco = value; OnPropertyChanged("Preco"); }
        }

        private Int32 _qtdeEmbalagem;
        public Int32 QtdeEmbalagem
        {
            get { return _qtdeEmbalagem; }
            set { _qtdeEmbalagem = value; OnPropertyChanged("QtdeEmbalagem"); }
        }

        /// <summary>
        /// Expresses the remaining quantity in whole packages using integer division, which
        /// truncates toward zero. Remaining 25 with QtdeEmbalagem 12 gives 2, and remaining -5
        /// gives 0. A package size of zero or below returns the raw remaining count, so no division
        /// by zero occurs.
        /// </summary>
        public Int32 QtdePct
        {
            get
            {
                if (QtdeEmbalagem > 0)
                {
                    return QtdeRestante / QtdeEmbalagem;
                }
                return QtdeRestante;

            }
        }

        /// <summary>
        /// CodigoBarra starts as an empty string, while every other string property stays null
        /// until set.
        /// </summary>
        public ProdutoModel() : base()
        {
            CodigoBarra = "";
        }

        private String _localizacao;
        public String Localizacao
        {
            get { return _localizacao; }
            set { _localizacao = value; OnPropertyChanged("Localizacao"); }
        }

        private String _caixa;
        public String Caixa
        {
            get { return _caixa; }
            set { _caixa = value; OnPropertyChanged("Caixa"); }
        }

        private String _endereco;
        public String Endereco
        {
            get { return _endereco; }
            set { _endereco = value; OnPropertyChanged("Endereco"); }
        }

        private String _chaveNFE;
        public String ChaveNFE
        {
            get { return _chaveNFE; }
            set { _chaveNFE = value; OnPropertyChanged("ChaveNFE"); }
        }

        private String _itemImpressao;
        public String ItemImpressao
        {
            get { return _itemImpressao; }
            set { _itemImpressao = value; OnPropertyChanged("ItemImpressao"); }
        }

        private Boolean _isChecked;
        public Boolean IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; OnPropertyChanged("IsChecked"); }
        }

        private Boolean _isConferido;
        public Boolean IsConferido
        {
            get { return _isConferido; }
            set { _isConferido = value; OnPropertyChanged("IsConferido"); }
        }

        private Boolean _isViolado;
        public Boolean IsViolado
        {
            get { return _isViolado; }
            set { _isViolado = value; OnPropertyChanged("IsViolado"); }
        }
    }
}
