/*
 * Application user record holding Id, Login, Senha, Cnpj, Nome and an IsAdmin flag. Its
 * auto-properties raise no change notifications.
 */
using System;

namespace Coruja.Model
{
    public class UsuarioModel : BaseModel
    {
        public Int32 Id { get; set; }
        public String Login { get; set; }
        public String Senha { get; set; }
        public String Cnpj { get; set; }
        public String Nome { get; set; }
        public Boolean IsAdmin { get; set; }


    }
}
