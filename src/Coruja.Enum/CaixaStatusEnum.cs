/*
 * Box status stages, stored as short values 0 to 4, each carrying a Description attribute with its
 * display text.
 */
using System.ComponentModel;

namespace Coruja.Enum
{
    public enum CaixaStatusEnum : short
    {
        [Description("Conferindo nota")]
        ConferindoNota = 0,

        [Description("Conferindo caixa")]
        ConferindoCaixa = 1,

        [Description("Abrir caixa")]
        AbrirCaixa = 2,

        [Description("Conferindo produto")]
        ConferindoProduto = 3,

        [Description("Reconferindo produto")]
        ReConferindoProduto = 4
    }
}
