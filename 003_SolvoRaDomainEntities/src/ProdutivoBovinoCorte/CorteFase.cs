namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte;

/// <summary>
/// Define as fases da produção. (Exemplo: aleitamento, recria, engorda)
/// </summary>
public partial class CorteFase : EntityBase
{
    public int? CodCorteFase { get; set; }

    public string NmFase { get; set; }

    /// <summary>
    /// Movement entries tagged with this phase; starts empty.
    /// </summary>
    public virtual ICollection<CorteAnimalMovimentacao> CorteAnimalMovimentacaos { get; set; } = new List<CorteAnimalMovimentacao>();
}
