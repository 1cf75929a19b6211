using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Fip;

public class FipPoligono : EntityBase
{
    public int? CodFipPoligono { get; set; }
    
    //?Nullable é guid pois o valor padrão aqui não é DFT_DADDOS, é NULL, por isso nullable é guid
    public Guid? CodFipArea { get; set; }
    
    [NotMapped]
    public int? CodFipAreaInt { get; set; }
    public Guid CodPropriedade { get; set; }
    
    [NotMapped]
    public int CodPropriedadeInt { get; set; }
    public string? FeatureJson { get; set; }
    public string? KmlFileData { get; set; }

    //Pai
    public virtual FipArea? CodFipAreaNavigation { get; set; }

    //Pai
    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    //Filho
    public virtual ICollection<FipHisPoligono> FipHisPoligonos { get; set; } = new List<FipHisPoligono>();
}
