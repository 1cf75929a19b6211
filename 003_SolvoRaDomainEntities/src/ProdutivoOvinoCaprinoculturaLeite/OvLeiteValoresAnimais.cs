/*
 * Entity holding a unit value and optional useful life for one category, optionally scoped to a
 * property. It also holds the history entries that reference it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteValoresAnimais : EntityBase
{
    public int? CodOvLeiteValoresAnimais { get; set; }

    /// <summary>
    /// The category Guid is the persisted key, and the int below it is unmapped and never stored.
    /// </summary>
    public Guid CodOvLeiteCategoriaAnimal { get; set; }
    [NotMapped]
    public int CodOvLeiteCategoriaAnimalInt { get; set; }

    public decimal VlrUnitario { get; set; }

    public int? NuVidaUtil { get; set; }

    public Guid? CodPropriedade { get; set; }
    public int? CodPropriedadeInt { get; set; }

    public virtual OvLeiteCategoriaAnimal CodOvLeiteCategoriaAnimalNavigation { get; set; } = null!;

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    public virtual ICollection<OvLeiteHisValoresAnimais> OvLeiteHisValoresAnimais { get; set; } = new List<OvLeiteHisValoresAnimais>();
}
