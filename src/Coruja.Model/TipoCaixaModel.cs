/*
 * Plain box-type data with code, description, client type and weight, and no change notification.
 */
using System;

namespace Coruja.Model
{
    public class TipoCaixaModel
    {
        public String Codigo { get; set; }
        public String Descricao { get; set; }
        public String TipoCliente { get; set; }
        public Decimal Peso { get; set; }
    }
}
