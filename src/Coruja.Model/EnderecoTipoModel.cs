/*
 * Notifying model for an address type, holding an id, a description and an active flag; each
 * setter raises its own property name for bound views.
 */
namespace Coruja.Model
{
    public class EnderecoTipoModel : BaseModel
    {
        private int _id;
        private string _descricao;
        private bool _ativo;

        public int Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }

        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; OnPropertyChanged("Descricao"); }
        }

        public bool Ativo
        {
            get { return _ativo; }
            set { _ativo = value; OnPropertyChanged("Ativo"); }
        }
    }
}
