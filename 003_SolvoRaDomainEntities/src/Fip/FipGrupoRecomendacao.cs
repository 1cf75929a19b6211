/*
 * Top of the recommendation hierarchy: a named group owning FipSubGrupoRecomendacao rows, which in
 * turn own FipRecomendacao rows.
 */
namespace SolvoRa.Domain.Entities.Fip;

public class FipGrupoRecomendacao : EntityBase
{
    public int? CodFipGrupoRecomendacao { get; set; }
    public string? NmGrupo { get; set; }

    //Filho
    public virtual ICollection<FipSubGrupoRecomendacao> FipSubgrupoRecomendacaos { get; set; } = new List<FipSubGrupoRecomendacao>();
}
