/*
 * Plain holder of a file's name and raw bytes; it does not derive from BaseModel, so changes raise
 * no notifications.
 */
namespace Coruja.Model
{
    public class FileModel
    {
        #region Variáveis
        string _name;
        byte[] _fileByte; 
        #endregion

        #region Propriedades
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public byte[] FileByte
        {
            get { return _fileByte; }
            set { _fileByte = value; }
        }
        #endregion
    }
}
