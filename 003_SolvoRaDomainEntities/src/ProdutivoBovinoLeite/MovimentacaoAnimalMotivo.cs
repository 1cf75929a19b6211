/*
 * Join row tying one MovimentacaoAnimal to one MotivoMovimentacao by required Guid keys, so a
 * movement can list several reasons. Its int companions are unmapped, and both navigations are
 * required.
 */
using SolvoRa.Domain.Entities;
using System;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class MovimentacaoAnimalMotivo : EntityBase
{
	public int? CodMovimentacaoAnimalMotivo { get; set; }

	public Guid CodMovimentacaoAnimal { get; set; }

	public Guid CodMotivoMovimentacao { get; set; }

	[System.ComponentModel.DataAnnotations.Schema.NotMapped]
	public int CodMovimentacaoAnimalInt { get; set; }

	[System.ComponentModel.DataAnnotations.Schema.NotMapped]
	public int CodMotivoMovimentacaoInt { get; set; }

	public virtual MotivoMovimentacao CodMotivoMovimentacaoNavigation { get; set; } = null!;

	public virtual MovimentacaoAnimal CodMovimentacaoAnimalNavigation { get; set; } = null!;
}
