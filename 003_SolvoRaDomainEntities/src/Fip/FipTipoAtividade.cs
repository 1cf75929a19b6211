/*
 * Activity type belonging to a FipClassificacao through a required Guid reference with an unmapped
 * int counterpart. It is the parent of the FipAtividadeRealizada records of that type.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fip;

public class FipTipoAtividade : EntityBase
{
    public int? CodFipTipoAtividade { get; set; }
    public Guid CodFipClassificacao { get; set; }
    
    [NotMapped]
    public int CodFipClassificacaoInt { get; set; }
    public string? NmTipoAtividade { get; set; }

    //Pai
    public virtual FipClassificacao CodClassificacaoNavigation { get; set; } = null!;

    //Filho
    public virtual ICollection<FipAtividadeRealizada> FipAtividadeRealizada { get; set; } = new List<FipAtividadeRealizada>();
}
