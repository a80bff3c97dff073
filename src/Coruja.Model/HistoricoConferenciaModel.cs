/*
 * Records one recount attempt, as built by CaixaModel.AddHistorico: the attempt number and the
 * product list checked in it. No change notifications are raised.
 */
using System.Collections.Generic;

namespace Coruja.Model
{
    public class HistoricoConferenciaModel
    {
        private int _tentativa;
        private List<ProdutoModel> _listaConferencia;

        public int Tentativa
        {
            get { return _tentativa; }
            set { _tentativa = value; }
        }

        public List<ProdutoModel> ListaConferencia
        {
            get { return _listaConferencia; }
            set { _listaConferencia = value; }
        }
    }
}
