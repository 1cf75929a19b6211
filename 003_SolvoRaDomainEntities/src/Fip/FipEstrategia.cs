using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fip;

public class FipEstrategia : EntityBase
{
    public int? CodFipEstrategia { get; set; }
    public Guid CodClassificacao { get; set; }
    
    [NotMapped]
    public int CodClassificacaoInt { get; set; }
    
    //?Nullable é guid pois o valor padrão aqui não é DFT_DADDOS, é NULL, por isso nullable é guid
    public Guid? CodEstrategiaPai { get; set; }
    
    [NotMapped]
    public int? CodEstrategiaPaiInt { get; set; }
    public string DscEstrategia { get; set; } = null!;

    //Pai
    public virtual FipClassificacao CodClassificacaoNavigation { get; set; } = null!;

    //Pai
    public virtual FipEstrategia? CodEstrategiaPaiNavigation { get; set; }

    //Filho
    public virtual ICollection<FipAreaEstrategia> FipAreaEstrategia { get; set; } = new List<FipAreaEstrategia>();

    //Filho
    public virtual ICollection<FipEstrategia> InverseCodEstrategiaPaiNavigation { get; set; } = new List<FipEstrategia>();
}
