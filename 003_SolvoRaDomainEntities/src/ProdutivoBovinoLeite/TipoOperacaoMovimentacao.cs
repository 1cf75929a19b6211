/*
 * Plain lookup of movement operation kinds, holding an integer code and a name.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite
{
    public class TipoOperacaoMovimentacao : EntityBase
    {
        public int? CodTipoOperacaoMovimentacao { get; set; }

        public string DscNome { get; set; }
    }
}
