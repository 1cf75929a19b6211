/*
 * Pruning record on one Talhao with one FrutTipoPoda, optional dates, a required TipoHora and two
 * NuQtdMdo quantities. Its purposes attach through FrutFinalidadeFrutPoda rows.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Domain.Entities.Fruticultura;

public class FrutPoda : EntityBase
{
    public Nullable<int> CodFrutPoda { get; set; }
    public Guid CodTalhao { get; set; }
    [NotMapped]
    public int CodTalhaoInt { get; set; }
    public Guid CodFrutTipoPoda { get; set; }
    [NotMapped]
    public int CodFrutTipoPodaInt { get; set; }
    public Nullable<DateTime> DatInicio { get; set; }
    public Nullable<DateTime> DatTermino { get; set; }
    /// <summary>
    /// Declared non-nullable but starts null through null!, so whoever creates the record must set
    /// it.
    /// </summary>
    public string TipoHora { get; set; } = null!;
    public Nullable<decimal> NuQtdMdof { get; set; }
    public Nullable<decimal> NuQtdMdoc { get; set; }

    /// <summary>
    /// The navigations for the two required keys also start null until assigned or loaded.
    /// </summary>
    public virtual FrutTipoPoda CodFrutTipoPodaNavigation { get; set; } = null!;
    public virtual Talhao.Talhao CodTalhaoNavigation { get; set; } = null!;
    public virtual ICollection<FrutFinalidadeFrutPoda> FrutFinalidadeFrutPoda { get; set; } = new List<FrutFinalidadeFrutPoda>();

    public FrutPoda()
    {
    }
}
