/*
 * Records an activity of a FipTipoAtividade done in a FipArea on a date, with an optional note.
 * Both Guid references have unmapped int counterparts.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Fip;

public class FipAtividadeRealizada : EntityBase
{        
    public int? CodFipAtividadeRealizada { get; set; }
    public Guid CodFipTipoAtividade { get; set; }
    public Guid CodFipArea { get; set; }
    public string? DscObservacao { get; set; }
    /// <summary>
    /// Non-nullable, so an unset date holds DateTime.MinValue.
    /// </summary>
    public DateTime DatAtividade { get; set; }
    
    [NotMapped]
    public int CodFipTipoAtividadeInt { get; set; }
    [NotMapped]
    public int CodFipAreaInt { get; set; }  
    
    //Pai
    public virtual FipArea CodFipAreaNavigation { get; set; } = null!;
    
    //Pai
    public virtual FipTipoAtividade CodTipoAtividadeNavigation { get; set; } = null!;
}
