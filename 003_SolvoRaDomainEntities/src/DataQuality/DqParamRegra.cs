/*
 * Describes one named parameter of a data-quality rule: required name and description, optional
 * value and join flag, a Guid reference to its DqRegra, and the DqParamRegraVinc rows binding it
 * to regionals and activities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.DataQuality;

public class DqParamRegra : EntityBase
{
    public int? CodDqParamRegra { get; set; }

    public Guid CodDqRegra { get; set; }
    
    /// <summary>
    /// NotMapped keeps this int companion of CodDqRegra out of the database, so it is never loaded
    /// or saved.
    /// </summary>
    [NotMapped]
    public int CodDqRegraInt { get; set; }
    public string NmParametro { get; set; } = null!;

    public string DscParametro { get; set; } = null!;

    public string? VlrParametro { get; set; }

    public bool? FlgParametroJoin { get; set; }

    public virtual DqRegra CodRegraNavigation { get; set; } = null!;

    public virtual ICollection<DqParamRegraVinc> DqParamRegraVincs { get; set; } = new List<DqParamRegraVinc>();
}
