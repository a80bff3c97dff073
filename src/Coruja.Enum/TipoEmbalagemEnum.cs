/*
 * Two packaging modes stored as short values, each with display text.
 */
using System.ComponentModel;

namespace Coruja.Enum
{
    public enum TipoEmbalagemEnum : short
    {
        [Description("Por pacote")]
        PorPacote = 0,

        [Description("Por peça")]
        PorPeca = 1
    }
}
