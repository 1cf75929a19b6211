/*
 * Lookup of movement reasons. Each reason belongs to one required TipoMovimentacao and links to
 * MovimentacaoAnimal records through MovimentacaoAnimalMotivo join rows.
 */
using SolvoRa.Domain.Entities;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class MotivoMovimentacao : EntityBase
{
    public int? CodMotivoMovimentacao { get; set; }

    public string DscMotivo { get; set; }

    public Guid CodTipoMovimentacao { get; set; }

    /// <summary>
    /// Int companion of CodTipoMovimentacao. It is unmapped and therefore never stored.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodTipoMovimentacaoInt { get; set; }

    public virtual ICollection<MovimentacaoAnimalMotivo> MovimentacaoAnimalMotivos { get; set; } = new List<MovimentacaoAnimalMotivo>();

    public virtual TipoMovimentacao CodTipoMovimentacaoNavigation { get; set; } = null!;
}
