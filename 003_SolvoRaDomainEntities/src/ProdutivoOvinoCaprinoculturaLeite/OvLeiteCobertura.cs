/*
 * Records one coverage, meaning a mating, between a required male and a required female, with an
 * optional donor female; all three point at OvLeiteAnimal. It also stores a required status, an
 * optional diagnosis date and optional birth and abortion children. OvLeiteAnimal reads
 * DatCobertura from these rows to predict drying.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteCobertura : EntityBase
{
    public int? CodOvLeiteCobertura { get; set; }
    public Guid CodMacho { get; set; }
    public Guid CodFemea { get; set; }
    public Guid? CodFemeaDoadora { get; set; }
    public DateTime DatCobertura { get; set; }
    /// <summary>
    /// Stored as an int rather than a bool; which values count as artificial insemination is
    /// decided outside this class.
    /// </summary>
    public int FlgInseminacaoArtificial { get; set; }
    public Guid CodOvLeiteSituacaoCobertura { get; set; }
    public DateTime? DatDiagnosticoCobertura { get; set; }
    [NotMapped]
    public int CodMachoInt { get; set; }
    [NotMapped]
    public int CodFemeaInt { get; set; }
    [NotMapped]
    public int? CodFemeaDoadoraInt { get; set; }
    [NotMapped]
    public int CodOvLeiteSituacaoCoberturaInt { get; set; }

    /// <summary>
    /// QTDE_CRIA and DAT_PARTO are not stored; callers fill them.
    /// </summary>
    [NotMapped]
    public int QTDE_CRIA { get; set; }
    [NotMapped]
    public DateTime? DAT_PARTO { get; set; }

    public virtual OvLeiteAnimal? CodFemeaDoadoraNavigation { get; set; }

    public virtual OvLeiteAnimal CodFemeaNavigation { get; set; } = null!;

    public virtual OvLeiteAnimal CodMachoNavigation { get; set; } = null!;

    public virtual OvLeiteSituacaoCobertura CodOvLeiteSituacaoCoberturaNavigation { get; set; } = null!;

    public virtual OvLeiteParto? OvLeiteParto { get; set; }

    /// <summary>
    /// Declared nullable but starts as an empty list.
    /// </summary>
    public virtual ICollection<OvLeiteAborto>? OvLeiteAbortos { get; set; } = new List<OvLeiteAborto>();
}
