/*
 * An Isa row ties one Propriedade to one IsaQuestionario through required Guids, each with an
 * unmapped int twin that EF Core neither stores nor fills. It also holds a DatAplicacao date, a
 * text field, four optional decimals, a file name, two nullable flags and its IsaItem children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.Isa;

public partial class Isa : EntityBase
{
    public int? CodIsa { get; set; }

    public Guid CodPropriedade { get; set; }

    [NotMapped]
    public int CodPropriedadeInt { get; set; }

    public Guid CodIsaQuestionario { get; set; }

    [NotMapped]
    public int CodIsaQuestionarioInt { get; set; }

    public DateTime DatAplicacao { get; set; }

    public string PrincipalCursoAgua { get; set; }

    public decimal? NuModFiscRural { get; set; }

    public decimal? AreaTotArrend { get; set; }

    public decimal? DesvioPadrao { get; set; }

    public decimal? IndiceSustentabilidade { get; set; }
    
    public string NmArquivo { get; set; }
    
    public bool? FlgDownload { get; set; }
    
    public bool? FlgUpload  { get; set; }

    /// <summary>
    /// This navigation is required. The null! initializer only silences the nullable warning, so
    /// the value is null until EF Core loads it or code assigns it.
    /// </summary>
    public virtual Propriedade.Propriedade CodPropriedadeNavigation { get; set; } = null!;

    public virtual IsaQuestionario CodQuestionarioNavigation { get; set; } = null!;

    public virtual ICollection<IsaItem> IsaItems { get; set; } = new List<IsaItem>();
}
