/*
 * Lookup row that describes a Planejamento situation and lists the Planejamento rows referring to
 * it. It also exposes five fixed Guid identifiers as static fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Planejamento;

public partial class SituacaoPlanejamento : EntityBase
{
    public string DscSituacaoPlanejamento { get; set; } = null!;

    public int? CodSituacaoPlanejamento { get; set; }

    public virtual ICollection<Planejamento> Planejamentos { get; set; } = new List<Planejamento>();

    /// <summary>
    /// Static readonly values are parsed once, when the type is first used, and a malformed literal
    /// would make that initialization throw. EF Core does not map static members.
    /// </summary>
    [NotMapped]
    public static readonly Guid ENCERRADO = Guid.Parse("BDA033BC-B4A5-4A06-83FD-3BBCC77E6B3F");

    [NotMapped]
    public static readonly Guid CONCLUIDO = Guid.Parse("997559A2-CB2E-4EF0-B4BC-12C786EA967B");

    [NotMapped]
    public static readonly Guid SOLICITADA_REFORMULACAO = Guid.Parse("55C26B80-EE9B-4217-B1B0-C8A4AD4FEB70");

    [NotMapped]
    public static readonly Guid ABERTO = Guid.Parse("867D8F7F-2C05-463F-AC21-ECFAC4DA5E09");
    
    [NotMapped]
    public static readonly Guid SOLICITADA_EXCLUSAO = Guid.Parse("A9F4C2B1-7D3E-4F8A-92BC-5E1D7A6C3B90");
}
