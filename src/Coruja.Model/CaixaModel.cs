/*
 * Holds one box under conference: counters and flags that notify bound views, plus product lists
 * and a history of recount attempts. A recount round fills ListRecoferencia, and AddHistorico
 * records it against the current QtdeTentativas. CleanListReconferencia then starts a fresh list,
 * while CleanReconferencia wipes the whole history and the attempt count.
 */
using System.Collections.Generic;

namespace Coruja.Model
{
    public class CaixaModel : BaseModel
    {
        #region Variáveis
        private bool _selected;
        private string _codigo;
        private bool _checked;
        private bool _bipado;
        private bool _violado;
        private int _qtdeItens;
        private int _qtdeBipado;
        private int _qtdeExcesso;
        private int _qtdeFalta;
        private int _qtdeTentativas;
        private List<ProdutoModel> _listRecoferencia;
        private List<ProdutoModel> _itensCaixa;
        private List<HistoricoConferenciaModel> _historico;
        #endregion

        #region Propriedades
        public bool IsSelected
        {
            get { return _selected; }
            set { _selected = value; OnPropertyChanged("IsSelected"); }
        }

        public string Codigo
        {
            get { return _codigo; }
            // CodigoString is computed from _codigo, so both names are raised here; without the
            // second call a view bound to CodigoString would keep showing the old code.
            set { _codigo = value; OnPropertyChanged("Codigo"); OnPropertyChanged("CodigoString"); }
        }

        /// <summary>
        /// Built on each read, e.g. Codigo "123" gives "Itens da caixa 123", and a null Codigo
        /// gives "Itens da caixa ".
        /// </summary>
        public string CodigoString
        {
            get { return "Itens da caixa " + _codigo; }
        }

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; OnPropertyChanged("Checked"); }
        }

        public bool Bipado
        {
            get { return _bipado; }
            set { _bipado = value; OnPropertyChanged("Bipado"); }
        }

        public bool Violado
        {
            get { return _violado; }
            set { _violado = value; OnPropertyChanged("Violado"); }
        }

        public int QtdeItens
        {
            get { return _qtdeItens; }
            set { _qtdeItens = value; OnPropertyChanged("QtdeItens"); }
        }

        public int QtdeBipado
        {
            get { return _qtdeBipado; }
            set { _qtdeBipado = value; OnPropertyChanged("QtdeBipado"); }
        }

        public int QtdeExcesso
        {
            get { return _qtdeExcesso; }
            set { _qtdeExcesso = value; OnPropertyChanged("QtdeExcesso"); }
        }

        public int QtdeFalta
        {
            get { return _qtdeFalta; }
            set { _qtdeFalta = value; OnPropertyChanged("QtdeFalta"); }
        }

        public int QtdeTentativas
        {
            get { return _qtdeTentativas; }
            set { _qtdeTentativas = value; OnPropertyChanged("QtdeTentativas"); }
        }

        /// <summary>
        /// The three list setters raise no notification, so replacing a list does not refresh bound
        /// views by itself.
        /// </summary>
        public List<ProdutoModel> ListRecoferencia
        {
            get { return _listRecoferencia; }
            set { _listRecoferencia = value; }
        }

        public List<ProdutoModel> ItensCaixa
        {
            get { return _itensCaixa; }
            set { _itensCaixa = value; }
        }

        public List<HistoricoConferenciaModel> Historico
        {
            get { return _historico; }
            set { _historico = value; }
        }
        #endregion

        /// <summary>
        /// Assigns a new list rather than clearing the old one, because AddHistorico stores that
        /// list reference in a history entry; clearing in place would also empty the recorded
        /// attempt.
        /// </summary>
        public void CleanListReconferencia()
        {
            ListRecoferencia = new List<ProdutoModel>();
        }

        /// <summary>
        /// Does nothing when the recount list is null or empty, so empty attempts never enter the
        /// history; Historico is created on first use.
        /// </summary>
        public void AddHistorico()
        {
            if(ListRecoferencia != null && ListRecoferencia.Count > 0)
            {
                HistoricoConferenciaModel hist = new HistoricoConferenciaModel();

                hist.Tentativa = this.QtdeTentativas;
                hist.ListaConferencia = ListRecoferencia;

                if (Historico == null)
                {
                    Historico = new List<HistoricoConferenciaModel>();
                }

                Historico.Add(hist);
            }
        }

        public void CleanReconferencia()
        {
            Historico = new List<HistoricoConferenciaModel>();
            // Writes the field, not the property, so no QtdeTentativas notification is raised
            // here.
            _qtdeTentativas = 0;
        }
    }
}
