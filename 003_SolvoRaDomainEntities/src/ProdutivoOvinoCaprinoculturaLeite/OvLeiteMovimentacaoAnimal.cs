/*
 * Dated movement of one animal with a required movement type and an optional value involved. Its
 * reasons hang off it as OvLeiteMovimentacaoAnimalMotivo rows.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMovimentacaoAnimal : EntityBase
{
    public int? CodOvLeiteMovimentacaoAnimal { get; set; }
    public Guid CodOvLeiteAnimal { get; set; }
    [NotMapped]
    public int CodOvLeiteAnimalInt { get; set; }
    public DateTime DatMovimentacao { get; set; }
    public Guid CodOvLeiteTipoMovimentacao { get; set; }
    [NotMapped]
    public int CodOvLeiteTipoMovimentacaoInt { get; set; }
    public decimal? VlrEnvolvido { get; set; }

    public virtual OvLeiteAnimal CodOvLeiteAnimalNavigation { get; set; } = null!;

    public virtual OvLeiteTipoMovimentacao CodOvLeiteTipoMovimentacaoNavigation { get; set; } = null!;

    public virtual ICollection<OvLeiteMovimentacaoAnimalMotivo> OvLeiteMovimentacaoAnimalMotivos { get; set; } = new List<OvLeiteMovimentacaoAnimalMotivo>();
}
