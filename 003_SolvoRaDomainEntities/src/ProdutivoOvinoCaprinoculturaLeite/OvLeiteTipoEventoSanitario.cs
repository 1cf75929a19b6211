/*
 * Lookup entity for a DscTipoEventoSanitario description with the events that reference it. It can
 * be scoped to one property, and a null CodPropriedade leaves the type unattached to any property.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteTipoEventoSanitario : EntityBase
{
    public int? CodOvLeiteTipoEventoSanitario { get; set; }

    public string? DscTipoEventoSanitario { get; set; }

    public Guid? CodPropriedade { get; set; }
    
    [NotMapped]
    public int? CodPropriedadeInt { get; set; }

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    public virtual ICollection<OvLeiteEventoSanitario> OvLeiteEventoSanitarios { get; set; } = new List<OvLeiteEventoSanitario>();
}
