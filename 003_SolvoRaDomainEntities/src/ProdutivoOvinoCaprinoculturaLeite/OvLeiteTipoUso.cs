/*
 * Lookup entity with a required name and the animals that reference it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteTipoUso : EntityBase
{
    public int? CodOvLeiteTipoUso { get; set; }

    public string DscNome { get; set; } = null!;

    public virtual ICollection<OvLeiteAnimal> OvLeiteAnimals { get; set; } = new List<OvLeiteAnimal>();
    
    /// <summary>
    /// Fixed Guids for the SERVICO and PRODUCAO rows, compared against keys in code instead of
    /// names.
    /// </summary>
    [NotMapped]
    public static readonly Guid SERVICO = new("95F86FFB-9745-482C-A591-B334D61EA753");
    
    [NotMapped]
    public static readonly Guid PRODUCAO = new("6B943A0C-E1E2-4FC9-AD55-487ECEE0699A");
}
