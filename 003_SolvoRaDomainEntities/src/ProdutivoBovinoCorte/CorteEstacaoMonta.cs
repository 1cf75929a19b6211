/*
 * Defines a named breeding season for one property, with optional start and end dates. Coverage
 * records link back to it through CorteCoberturas. The property navigation starts as null!, so it
 * stays null until it is loaded or assigned.
 */
namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte;

/// <summary>
/// Estacao de monta de um determinado rebanho
/// </summary>
public partial class CorteEstacaoMonta : EntityBase
{
    public int? CodCorteEstacaoMonta { get; set; }

    public Guid CodPropriedade { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodPropriedadeInt { get; set; }

    public DateTime? DatInicio { get; set; }

    public DateTime? DatTermino { get; set; }

    public string NmEstacaoMonta { get; set; }

    public virtual SolvoRa.Domain.Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; } = null!;

    public virtual ICollection<CorteCobertura> CorteCoberturas { get; set; } = new List<CorteCobertura>();
}
