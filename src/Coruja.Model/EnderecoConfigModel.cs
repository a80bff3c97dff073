/*
 * Notifying model with an id, a QtdeEnd count and a type held both as TipoId and as a Tipo object.
 */
namespace Coruja.Model
{
    public class EnderecoConfigModel : BaseModel
    {
        private int _id;
        private int _qtdeEnd;
        private int _tipoId;
        private EnderecoTipoModel _tipo;

        public int Id
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("Id"); }
        }

        public int QtdeEnd
        {
            get { return _qtdeEnd; }
            set { _qtdeEnd = value; OnPropertyChanged("QtdeEnd"); }
        }

        public int TipoId
        {
            get { return _tipoId; }
            // TipoId and Tipo are separate fields; setting one leaves the other unchanged, so
            // callers must keep them in step.
            set { _tipoId = value; OnPropertyChanged("TipoId"); }
        }

        public EnderecoTipoModel Tipo
        {
            get { return _tipo; }
            set { _tipo = value; OnPropertyChanged("Tipo"); }
        }
    }
}
