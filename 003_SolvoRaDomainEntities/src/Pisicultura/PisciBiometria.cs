/*
 * A PisciBiometria row belongs to one PisciLote and holds an optional date, a weight, a
 * dead-animal count, a Gmd figure and a three-state FlgKiloPGrama flag. Besides these stored
 * columns it carries IsVirtual and twelve more unmapped fields that EF Core never reads or writes.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;

namespace SolvoRa.Domain.Entities.Pisicultura;

public partial class PisciBiometria: EntityBase
{
    public int? CodPisciBiometria { get; set; }

    public DateTime? DatBiometria { get; set; }

    public Guid CodPisciLote { get; set; }

    [NotMapped]
    public int CodPisciLoteInt { get; set; }

    public decimal? NuPeso { get; set; }

    public int? NuAnimaisMorto { get; set; }

    public decimal? Gmd { get; set; }

    public bool? FlgKiloPGrama { get; set; }

    public virtual PisciLote? CodLoteNavigation { get; set; }
    
    /// <summary>
    /// This field is unmapped and nullable, so it is null on every instance EF Core materializes
    /// until code sets it.
    /// </summary>
    [NotMapped]
    public bool? IsVirtual { get; set; }

    /// <summary>
    /// Start of four unmapped triples, each a date, a value and a Gmd, tagged ULT, PENULT,
    /// ANT_PENULT and ANTES_ANT_PENULT. Nothing in this class fills or relates them, so they hold
    /// whatever the caller assigns.
    /// </summary>
    [NotMapped]
    public DateTime? DAT_ULT_BIOMETRIA { get; set; }

    [NotMapped]
    public decimal? VLR_ULT_BIOMETRIA { get; set; }

    [NotMapped]
    public decimal? GMD_ULT_BIOMETRIA { get; set; }

    [NotMapped]
    public DateTime? DAT_PENULT_BIOMETRIA { get; set; }

    [NotMapped]
    public decimal? VLR_PENULT_BIOMETRIA { get; set; }

    [NotMapped]
    public decimal? GMD_PENULT_BIOMETRIA { get; set; }

    [NotMapped]
    public DateTime? DAT_ANT_PENULT_BIOMETRIA { get; set; }

    [NotMapped]
    public decimal? VLR_ANT_PENULT_BIOMETRIA { get; set; }

    [NotMapped]
    public decimal? GMD_ANT_PENULT_BIOMETRIA { get; set; }

    [NotMapped]
    public DateTime? DAT_ANTES_ANT_PENULT_BIOMETRIA { get; set; }

    [NotMapped]
    public decimal? VLR_ANTES_ANT_PENULT_BIOMETRIA { get; set; }

    [NotMapped]
    public decimal? GMD_ANTES_ANT_PENULT_BIOMETRIA { get; set; }
}
