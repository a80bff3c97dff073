/*
 * Holds the packing type for conference, exposed both as the enum and as its short value; a new
 * instance starts as PorPacote.
 */
using Coruja.Enum;

namespace Coruja.Model
{
    public class ConferenciaConfigModel : BaseModel
    {
        TipoEmbalagemEnum _tipoEmbalagem;

        public short Id
        {
            get { return (short)_tipoEmbalagem; }
            set
            {
                // The cast accepts any short, even one with no matching enum member; both Id and
                // TipoEmbalagem are raised since they share one field.
                _tipoEmbalagem = (TipoEmbalagemEnum)value;
                OnPropertyChanged("Id");
                OnPropertyChanged("TipoEmbalagem");
            }
        }

        public TipoEmbalagemEnum TipoEmbalagem
        {
            get { return _tipoEmbalagem; }
            set
            {
                _tipoEmbalagem = value;
                OnPropertyChanged("TipoEmbalagem");
            }
        }

        public ConferenciaConfigModel()
        {
            TipoEmbalagem = TipoEmbalagemEnum.PorPacote;
        }
    }
}
