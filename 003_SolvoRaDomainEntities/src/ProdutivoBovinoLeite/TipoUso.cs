/*
 * Lookup of animal use types, with the animals assigned to each. SERVICO and PRODUCAO are static,
 * unmapped identifiers for the two types that code can test for.
 */
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public partial class TipoUso : EntityBase
{
    public int? CodTipoUso { get; set; }

    public string DscNome { get; set; }

    public virtual ICollection<Animal> Animals { get; set; } = new List<Animal>();

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid SERVICO = new Guid("29EFF3CD-88EE-430E-9AAE-21264D1449CC");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid PRODUCAO = new Guid("6DA0327A-6E6E-462F-A2BB-FD0251AD7F71");
}
