/*
 * Production group with a name, an optional recommendation date and text, and an optional
 * property. Animals reference it through CodOvLeiteLoteProducao.
 */
using SolvoRa.Domain.Entities.Propriedade;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteLoteProducao : EntityBase
{
    public int? CodOvLeiteLoteProducao { get; set; }

    public string? NmLoteProducao { get; set; }

    public DateTime? DatRecomendacao { get; set; }

    public string? DscRecomendacao { get; set; }

    public Guid? CodPropriedade { get; set; }
    [NotMapped]
    public int? CodPropriedadeInt { get; set; }

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    public virtual ICollection<OvLeiteAnimal> OvLeiteAnimals { get; set; } = new List<OvLeiteAnimal>();
}
