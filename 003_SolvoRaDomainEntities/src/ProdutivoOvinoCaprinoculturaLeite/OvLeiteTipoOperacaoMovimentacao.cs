/*
 * Lookup entity holding only a key and a required DscNome, with no navigation properties.
 */
namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteTipoOperacaoMovimentacao : EntityBase
{
    public int? CodOvLeiteTipoOperacaoMovimentacao { get; set; }

    public string DscNome { get; set; } = null!;
}
