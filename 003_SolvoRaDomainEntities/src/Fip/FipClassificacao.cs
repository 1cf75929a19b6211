/*
 * A classification with an optional int code and a required description. It groups FIP areas,
 * strategies and activity types through child collections.
 */
namespace SolvoRa.Domain.Entities.Fip;

public class FipClassificacao : EntityBase
{
    public int? CodFipClassificacao { get; set; }
    public string DscClassificacao { get; set; } = null!;

    //Filho
    public virtual ICollection<FipArea> FipAreas { get; set; } = new List<FipArea>();

    //Filho
    public virtual ICollection<FipEstrategia> FipEstrategia { get; set; } = new List<FipEstrategia>();

    //Filho
    public virtual ICollection<FipTipoAtividade> FipTipoAtividades { get; set; } = new List<FipTipoAtividade>();
}
