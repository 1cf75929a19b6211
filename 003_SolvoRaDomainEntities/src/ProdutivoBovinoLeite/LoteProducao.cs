/*
 * Groups Animals of one required Propriedade under a named lot, with an optional recommendation
 * date and text.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Propriedade;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class LoteProducao : EntityBase
{
    public int? CodLoteProducao { get; set; }

    public string NmLoteProducao { get; set; }

    /// <summary>
    /// DatRecomendacao and DscRecomendacao are both optional, and nothing here requires them to be
    /// set together.
    /// </summary>
    public DateTime? DatRecomendacao { get; set; }

    public Guid CodPropriedade { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodPropriedadeInt { get; set; }

    public string? DscRecomendacao { get; set; }

    public virtual ICollection<Animal> Animals { get; set; } = new List<Animal>();

    public virtual Propriedade.Propriedade CodPropriedadeNavigation { get; set; } = null!;
}
