/*
 * Describes a milk tank that belongs to one property, with a name and a maximum capacity. Milk
 * analyses attach to it through AnaliseLeites, and the property is reached through the required
 * Guid key, its Int twin marked NotMapped, or the navigation.
 */
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

/// <summary>
/// Tanque/Bucket de leite criado pelo usuário.
/// </summary>
public partial class Tanque : EntityBase
{
    public int? CodTanque { get; set; }

    public string NmTanque { get; set; }

    public decimal CapacidadeMaxima { get; set; }

    public Guid CodPropriedade { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodPropriedadeInt { get; set; }

    public virtual Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }

    public virtual ICollection<AnaliseLeite> AnaliseLeites { get; set; } = new List<AnaliseLeite>();

}
