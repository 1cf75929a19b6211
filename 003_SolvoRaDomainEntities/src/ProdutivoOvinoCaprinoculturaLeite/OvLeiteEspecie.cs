/*
 * Lookup of species by description, linked to the animals and breeds that reference it.
 */
namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteEspecie : EntityBase
{
    public int? CodOvLeiteEspecie { get; set; }

    public string? DscEspecie { get; set; }

    public virtual ICollection<OvLeiteAnimal> OvLeiteAnimals { get; set; } = new List<OvLeiteAnimal>();

    public virtual ICollection<OvLeiteRaca> OvLeiteRacas { get; set; } = new List<OvLeiteRaca>();
}
