/*
 * Entity for a named period with optional start and end dates, owned by one property. It holds the
 * coverage records that reference it, and the property's Guid key has an unmapped int twin.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

public partial class OvCorteEstacaoMonta : EntityBase
{
    public int? CodOvCorteEstacaoMonta { get; set; }

    public Guid CodPropriedade { get; set; }
    
    [NotMapped]
    public int CodPropriedadeInt { get; set; }

    public DateTime? DatInicio { get; set; }

    public DateTime? DatTermino { get; set; }

    public string? NmEstacaoMonta { get; set; }

    public virtual Propriedade.Propriedade CodPropriedadeNavigation { get; set; } = null!;

    public virtual ICollection<OvCorteCobertura> OvCorteCoberturas { get; set; } = new List<OvCorteCobertura>();
}
