/*
 * Unit value and NuVidaUtil for one category, tied to an OvLeiteValoresAnimais row and optionally
 * to a property. The category key has an int twin but no navigation here, unlike the value-row
 * key.
 */
using SolvoRa.Domain.Entities.Propriedade;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteHisValoresAnimais : EntityBase
{
    public int? CodOvLeiteHisValoresAnimais { get; set; }
    public Guid CodOvLeiteValoresAnimais { get; set; }
    [NotMapped]
    public int CodOvLeiteValoresAnimaisInt { get; set; }
    public Guid CodOvLeiteCategoriaAnimal { get; set; }
    [NotMapped]
    public int CodOvLeiteCategoriaAnimalInt { get; set; }
    public decimal VlrUnitario { get; set; }
    public int? NuVidaUtil { get; set; }
    public Guid? CodPropriedade { get; set; }
    [NotMapped]
    public int? CodPropriedadeInt { get; set; }

    public virtual OvLeiteValoresAnimais CodOvLeiteValoresAnimaisNavigation { get; set; } = null!;

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }
}
