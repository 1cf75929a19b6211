/*
 * Entity for an individual animal tied to one property and one species. It holds a required name
 * and sex flag, an entry date, an optional exit date, useful life, value and three boolean status
 * flags. The property and species keys are Guids, each paired with an unmapped int twin that is
 * not persisted.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

public partial class OvCorteAnimalServico : EntityBase
{
    public int? CodOvCorteAnimalServico { get; set; }

    public Guid CodPropriedade { get; set; }
    
    [NotMapped]
    public int CodPropriedadeInt { get; set; }

    public Guid CodEspecie { get; set; }
    
    [NotMapped]
    public int CodEspecieInt { get; set; }

    public string NmAnimal { get; set; } = null!;

    public string FlgSexo { get; set; } = null!;

    public DateTime DatEntrada { get; set; }

    public DateTime? DatSaida { get; set; }

    public int? VidaUtil { get; set; }

    public decimal? Valor { get; set; }

    public bool FlgAnimalMorto { get; set; }

    public bool FlgAnimalVendido { get; set; }

    public bool FlgAnimalAbate { get; set; }
    
    public virtual Especie CodEspecieNavigation { get; set; } = null!;
    
    public virtual Propriedade.Propriedade CodPropriedadeNavigation { get; set; } = null!;
}
