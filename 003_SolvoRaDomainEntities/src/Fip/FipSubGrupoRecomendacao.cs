/*
 * Middle level between FipGrupoRecomendacao and FipRecomendacao. It is a named subgroup with a
 * required Guid reference to its group, an unmapped int counterpart, and the recommendations filed
 * under it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fip;

public class FipSubGrupoRecomendacao : EntityBase
{
    public int? CodFipSubGrupoRecomendacao { get; set; }
    public string? NmSubGrupo { get; set; }
    public Guid CodFipGrupoRecomendacao { get; set; }
    
    [NotMapped]
    public int CodFipGrupoRecomendacaoInt { get; set; }

    //Pai
    public virtual FipGrupoRecomendacao CodGrupoNavigation { get; set; } = null!;

    //Filho
    public virtual ICollection<FipRecomendacao> FipRecomendacaos { get; set; } = new List<FipRecomendacao>();
}
