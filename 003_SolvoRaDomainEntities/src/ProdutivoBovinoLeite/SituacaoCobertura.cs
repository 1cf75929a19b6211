/*
 * Lookup of coverage situations, each with a display name and the animals and coverages that
 * reference it. The static Guid fields give code fixed situation identifiers to compare against.
 */
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

/// <summary>
/// Tabela de Situação de Cobertura.
/// </summary>
public partial class SituacaoCobertura : EntityBase
{
    public int? CodSituacaoCobertura { get; set; }

    public string DscNome { get; set; }

    public virtual ICollection<Animal> Animals { get; set; } = new List<Animal>();

    public virtual ICollection<Cobertura> Coberturas { get; set; } = new List<Cobertura>();

    /// <summary>
    /// Static and readonly, so there is one shared value for the type and not one per row. Marked
    /// NotMapped, so no column is expected. A comparison only succeeds when a stored row carries
    /// the same Guid.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid PRENHE = new Guid("725D68A2-FC28-49DC-9E74-E234C34E97B1");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid NAO_PRENHE = new Guid("BB8AAA7A-8D38-479D-B955-5AA661016486");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid ABORTO = new Guid("C4516D9F-280A-4D4D-820B-2A805B61AE0B");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid NAO_DIAGNOSTICADO = new Guid("EBD01D35-7A4C-491B-9E9C-0BF3644D3CDB");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid VACA_SECA = new Guid("518812A6-1FF5-4075-B8AB-BC4ACD0F08E8");
}
