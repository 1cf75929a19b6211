/*
 * Holds a data-quality rule: name, description, optional start and end dates, and optional online
 * and offline query texts. It also holds its check records, its parameters, and the activities and
 * regionals linked to it.
 */
using SolvoRa.Domain.Entities.CentralMensagens;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.DataQuality;

public class DqRegra : EntityBase
{
    public int? CodDqRegra { get; set; }
    public DateTime? DatInicio { get; set; }
    public DateTime? DatFim { get; set; }

    public string NmRegra { get; set; } = null!;

    public string DscRegra { get; set; } = null!;

    public string? QueryRegraOn { get; set; }

    public string? QueryRegraOff { get; set; }

    [NotMapped]
    public bool FLG_IMPLEMENTADO_OFFLINE
    {
        get
        {
            // True only for a non-null, non-empty QueryRegraOff. string.Empty.Equals(null) is
            // false, so the null test is what excludes null. Whitespace such as " " still counts
            // as implemented.
            return !string.Empty.Equals(QueryRegraOff) && QueryRegraOff != null;
        }
    }

    [NotMapped]
    public bool FLG_IMPLEMENTADO_ONLINE
    {
        get
        {
            return !string.Empty.Equals(QueryRegraOn) && QueryRegraOn != null;
        }
    }

    public virtual ICollection<CmsVerificacaoDataquality> CmsVerificacaoDataqualities { get; set; } = new List<CmsVerificacaoDataquality>();

    public virtual ICollection<DqParamRegra> DqParamRegras { get; set; } = new List<DqParamRegra>();

    public virtual ICollection<DqRegraAtividade> DqRegraAtividades { get; set; } = new List<DqRegraAtividade>();

    public virtual ICollection<DqRegraRegional> DqRegraRegionals { get; set; } = new List<DqRegraRegional>();
}
