/*
 * History entry for a values record, holding unit value, useful life, and the category's average
 * weight and average value. It is keyed to an optional property, one OvCorteValoresAnimais row and
 * a category Guid. Each Guid has an unmapped int twin, and the category Guid has no navigation
 * property here.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

public partial class OvCorteHisValoresAnimais : EntityBase
{
    public Guid? CodPropriedade { get; set; }
    
    [NotMapped]
    public int? CodPropriedadeInt { get; set; }

    public int? CodOvCorteHisValoresAnimais { get; set; }

    public Guid CodOvCorteValoresAnimais { get; set; }
    
    [NotMapped]
    public int CodOvCorteValoresAnimaisInt { get; set; }

    public Guid CodOvCorteAnimalCategoria { get; set; }
    
    [NotMapped]
    public int CodOvCorteAnimalCategoriaInt { get; set; }

    public decimal VlrUnitario { get; set; }

    public int? NuVidaUtil { get; set; }

    public decimal? PesoMedioCategoria { get; set; }

    public decimal? VlrMedioCategoria { get; set; }

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    public virtual OvCorteValoresAnimais CodValoresAnimaisNavigation { get; set; } = null!;
}
