/*
 * Records one covering on DatCobertura with a required SituacaoCobertura key and optional female,
 * male and donor-female Animal keys, each with its own navigation. Aborto rows hang off it, and at
 * most one Parto follows. The NotMapped fields, such as QTDE_CRIA and DAT_PARTO, carry extra
 * values that are never stored.
 */
using SolvoRa.Domain.Entities;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class Cobertura : EntityBase
{
    public DateTime DatCobertura { get; set; }

    public DateTime? DatDiagnosticoCobertura { get; set; }

    public Guid? CodFemea { get; set; }

    public Guid? CodMacho { get; set; }

    public Guid CodSituacaoCobertura { get; set; }

    public Guid? CodFemeaDoadora { get; set; }

    /// <summary>
    /// FlgInseminacaoArtificial is an int rather than a bool, and no range of values is enforced
    /// here.
    /// </summary>
    public int FlgInseminacaoArtificial { get; set; }

    public int? CodCobertura { get; set; }

    /// <summary>
    /// MotivoAborto is free text kept on the Cobertura itself, apart from any Aborto and
    /// MotivosAborto rows.
    /// </summary>
    public string? MotivoAborto { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodFemeaInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodMachoInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodSituacaoCoberturaInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int? CodFemeaDoadoraInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int QTDE_CRIA { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public DateTime? DAT_PARTO { get; set; }

    public virtual ICollection<Aborto> Abortos { get; set; } = new List<Aborto>();

    /// <summary>
    /// All three navigations point to the Animal type. Each Guid key selects a different role, and
    /// any of them may be null.
    /// </summary>
    public virtual Animal? CodFemeaDoadoraNavigation { get; set; }

    public virtual Animal? CodFemeaNavigation { get; set; }

    public virtual Animal? CodMachoNavigation { get; set; }

    public virtual SituacaoCobertura? CodSituacaoCoberturaNavigation { get; set; }

    /// <summary>
    /// Null while a breeding has no birth yet.
    /// </summary>
    public virtual Parto? Parto { get; set; }
}
