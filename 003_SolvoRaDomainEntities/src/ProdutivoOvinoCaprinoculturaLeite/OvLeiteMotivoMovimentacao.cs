/*
 * Reason text that belongs to exactly one movement type and is attached to movements through
 * OvLeiteMovimentacaoAnimalMotivo rows.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMotivoMovimentacao : EntityBase
{
    public int? CodOvLeiteMotivoMovimentacao { get; set; }

    public string? DscMotivo { get; set; }

    public Guid CodOvLeiteTipoMovimentacao { get; set; }
    [NotMapped]
    public int CodOvLeiteTipoMovimentacaoInt { get; set; }

    public virtual OvLeiteTipoMovimentacao CodOvLeiteTipoMovimentacaoNavigation { get; set; } = null!;

    public virtual ICollection<OvLeiteMovimentacaoAnimalMotivo> OvLeiteMovimentacaoAnimalMotivos { get; set; } = new List<OvLeiteMovimentacaoAnimalMotivo>();
}
