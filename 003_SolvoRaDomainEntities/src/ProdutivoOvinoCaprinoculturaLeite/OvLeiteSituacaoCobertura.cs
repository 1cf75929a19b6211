/*
 * Lookup entity with an optional name, referenced by both animals and coverage records.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public partial class OvLeiteSituacaoCobertura : EntityBase
{
    public int? CodOvLeiteSituacaoCobertura { get; set; }

    public string? DscNome { get; set; }

    public virtual ICollection<OvLeiteAnimal> OvLeiteAnimals { get; set; } = new List<OvLeiteAnimal>();

    public virtual ICollection<OvLeiteCobertura> OvLeiteCoberturas { get; set; } = new List<OvLeiteCobertura>();

    /// <summary>
    /// Fixed Guids for four situations, used to compare keys in code rather than match on DscNome.
    /// A lookup by one of them finds a row only if the table holds that exact key. Static fields
    /// carry no per-row data.
    /// </summary>
    [NotMapped]
    public static readonly Guid PRENHE = new("5AD24825-E356-4D38-A672-4ED95741EF7C");
    
    [NotMapped]
    public static readonly Guid NAO_PRENHE = new("66B064D6-642B-4CC8-A634-402206DB9645");

    [NotMapped]
    public static readonly Guid ABORTO = new("B56B012B-6E05-412E-BD81-76551B3452B7");

    [NotMapped]
    public static readonly Guid NAO_DIAGNOSTICADO = new("F021A5BF-9EF9-43EF-B3E0-56A351A00C3A");
}
