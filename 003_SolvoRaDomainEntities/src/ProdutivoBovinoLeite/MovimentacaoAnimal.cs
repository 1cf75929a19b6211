/*
 * Records one dated movement of a required Animal under a required TipoMovimentacao, with an
 * optional amount. It links to MotivoMovimentacao reasons through MovimentacaoAnimalMotivo rows.
 */
using SolvoRa.Domain.Entities;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class MovimentacaoAnimal : EntityBase
{
    public int? CodMovimentacaoAnimal { get; set; }

    public Guid CodAnimal { get; set; }

    public DateTime DatMovimentacao { get; set; }

    public Guid CodTipoMovimentacao { get; set; }

    public decimal? VlrEnvolvido { get; set; }

    /// <summary>
    /// DSC_MOTIVO_MOVIMENTACAO has no NotMapped attribute, so this free-text reason is stored on
    /// the row itself, independent of the linked reason rows.
    /// </summary>
    public string? DSC_MOTIVO_MOVIMENTACAO { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodAnimalInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodTipoMovimentacaoInt { get; set; }

    public virtual Animal CodAnimalNavigation { get; set; } = null!;

    public virtual ICollection<MovimentacaoAnimalMotivo> MovimentacaoAnimalMotivos { get; set; } = new List<MovimentacaoAnimalMotivo>();

    public virtual TipoMovimentacao CodTipoMovimentacaoNavigation { get; set; } = null!;
}
