using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fip;

public class FipRecomendacao : EntityBase
{
    public int? CodFipRecomendacao { get; set; }
    public Guid CodFipArea { get; set; }
    
    [NotMapped]
    public int CodFipAreaInt { get; set; }
    public string DscRecomendacao { get; set; } = null!;
    public DateTime DatRecomendacao { get; set; }
    
    public Guid? CodFipSubGrupoRecomendacao { get; set; }
    
    [NotMapped]
    public int? CodFipSubGrupoRecomendacaoInt { get; set; }
    
    //?Nullable é guid pois o valor padrão aqui não é DFT_DADDOS, é NULL, por isso nullable é guid
    public Guid? CodFipStatusRecomendacao { get; set; }   
    
    [NotMapped]
    public int? CodFipStatusRecomendacaoInt { get; set; }

    //Pai
    public virtual FipArea CodAreaNavigation { get; set; } = null!;

    //Pai
    public virtual FipStatusRecomendacao? CodStatusNavigation { get; set; }

    //Pai
    public virtual FipSubGrupoRecomendacao? CodSubgrupoRecomendacaoNavigation { get; set; }
}
