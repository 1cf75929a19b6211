/*
 * Join row that links one movement to one movement reason. Each side has a required Guid key, an
 * unstored int twin and a non-null navigation.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMovimentacaoAnimalMotivo : EntityBase
{
    public int? CodOvLeiteMovimentacaoAnimalMotivo { get; set; }
    public Guid CodOvLeiteMovimentacaoAnimal { get; set; }
    [NotMapped]
    public int CodOvLeiteMovimentacaoAnimalInt { get; set; }
    public Guid CodOvLeiteMotivoMovimentacao { get; set; }
    [NotMapped]
    public int CodOvLeiteMotivoMovimentacaoInt { get; set; }

    public virtual OvLeiteMotivoMovimentacao CodMotivoMovimentacaoNavigation { get; set; } = null!;

    public virtual OvLeiteMovimentacaoAnimal CodMovimentacaoAnimalNavigation { get; set; } = null!;
}
