/*
 * A PisciLote row has a required name and optional links to a Propriedade, a PisciEspecie and a
 * PisciSistemaProd, plus optional counts, weights, dates and areas. Each foreign key is a nullable
 * Guid with an unmapped int? twin. The row owns its PisciBiometria and PisciDespesca records, and
 * both collections start empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;

namespace SolvoRa.Domain.Entities.Pisicultura;

public partial class PisciLote : EntityBase
{
    public int? CodPisciLote { get; set; }

    public string NmLote { get; set; } = null!;

    public Guid? CodPropriedade { get; set; }

    [NotMapped]
    public int? CodPropriedadeInt { get; set; }

    public Guid? CodPisciEspecie { get; set; }

    [NotMapped]
    public int? CodPisciEspecieInt { get; set; }

    public Guid? CodPisciSistemaProd { get; set; }

    [NotMapped]
    public int? CodPisciSistemaProdInt { get; set; }

    public int? NuAnimais { get; set; }

    public decimal? NuPesoInicial { get; set; }

    public decimal? NuPrevPesoFinal { get; set; }

    public DateTime? DatEntrada { get; set; }

    public DateTime? DatPrevSaida { get; set; }

    public decimal? NuAreaTotal { get; set; }

    public int? NuTanqueViveiro { get; set; }

    public DateTime? DatEncerramentoLote { get; set; }

    /// <summary>
    /// CodStatus is a plain int with no navigation or lookup here and reads 0 when unset. The
    /// values it may take are not defined in this class.
    /// </summary>
    public int CodStatus { get; set; }

    public bool? FlgKiloPGrama { get; set; }

    public virtual PisciEspecie? CodEspecieNavigation { get; set; }

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    public virtual PisciSistemaProd? CodSistemaProdNavigation { get; set; }

    public virtual ICollection<PisciBiometria> PisciBiometria { get; set; } = new List<PisciBiometria>();

    public virtual ICollection<PisciDespesca> PisciDespescas { get; set; } = new List<PisciDespesca>();

}
