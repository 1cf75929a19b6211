/*
 * Lookup entity for a category with a required name and sex flag. It keeps four inverse
 * collections: lots, values, and two transfer sets. A transfer points to a category twice, as
 * destination and as origin, so each set follows one of those two keys.
 */
namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

public partial class OvCorteAnimalCategoria : EntityBase
{
    public int? CodOvCorteAnimalCategoria { get; set; }

    public string NmCategoria { get; set; } = null!;

    public string FlgSexo { get; set; } = null!;
    
    public virtual ICollection<OvCorteLote> OvCorteLotes { get; set; } = new List<OvCorteLote>();

    public virtual ICollection<OvCorteTransferencia> OvCorteTransferenciumCodCatLoteDestinoNavigations { get; set; } = new List<OvCorteTransferencia>();

    public virtual ICollection<OvCorteTransferencia> OvCorteTransferenciumCodCatLoteOrigemNavigations { get; set; } = new List<OvCorteTransferencia>();

    public virtual ICollection<OvCorteValoresAnimais> OvCorteValoresAnimais { get; set; } = new List<OvCorteValoresAnimais>();
}
