/*
 * Lookup entity holding a required phase name and the movement records that reference it through
 * CodOvCorteFase.
 */
namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

public partial class OvCorteFase : EntityBase
{
    public int? CodOvCorteFase { get; set; }

    public string NmFase { get; set; } = null!;

    public virtual ICollection<OvCorteAnimalMovimentacao> OvCorteAnimalMovimentacaos { get; set; } = new List<OvCorteAnimalMovimentacao>();
}
