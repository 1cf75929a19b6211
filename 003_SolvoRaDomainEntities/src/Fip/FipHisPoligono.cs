/*
 * Keeps a history entry of a FipPoligono, with required polygon and property references and an
 * optional area. It also stores the feature JSON and KML text for that entry.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Fip;

public class FipHisPoligono : EntityBase
{
    public int? CodFipHisPoligono { get; set; }
    public Guid CodFipPoligono { get; set; }
    
    [NotMapped]
    public int CodFipPoligonoInt { get; set; }
    
    //Nullable ou não existe ou é null
    public Guid? CodFipArea { get; set; }
    
    [NotMapped]
    public int? CodFipAreaInt { get; set; }
    /// <summary>
    /// Non-nullable Guid, so an unset property reference is Guid.Empty even though the matching
    /// navigation is declared nullable.
    /// </summary>
    public Guid CodPropriedade { get; set; }
    
    [NotMapped]
    public int CodPropriedadeInt { get; set; }
    public string? FeatureJson { get; set; }
    public string? KmlFileData { get; set; }

    //Pai
    public virtual FipArea? CodFipAreaNavigation { get; set; }

    //Pai
    public virtual FipPoligono? CodFipPoligonoNavigation { get; set; }

    //Pai
    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }
}
