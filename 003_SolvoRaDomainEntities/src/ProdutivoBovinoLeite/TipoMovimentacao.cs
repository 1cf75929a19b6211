/*
 * Lookup of movement types, each with a name, the reasons defined for it and the animal movements
 * that use it.
 */
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

/// <summary>
/// Tipo de movimentação do id_tipo_movimentacao
/// </summary>
public partial class TipoMovimentacao : EntityBase
{
    public int? CodTipoMovimentacao { get; set; }

    public string NmTipoMovimentacao { get; set; }

    public virtual ICollection<MotivoMovimentacao> MotivoMovimentacaos { get; set; } = new List<MotivoMovimentacao>();

    public virtual ICollection<MovimentacaoAnimal> MovimentacaoAnimals { get; set; } = new List<MovimentacaoAnimal>();

    /// <summary>
    /// Fixed identifiers for acquisition, death, slaughter and sale. They belong to the type and
    /// are kept out of the mapping. Code can match a movement's type Guid against them, and a match
    /// needs a stored row with the same value.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid AQUISICAO = new Guid("8BA30D58-8A5C-42F1-9E1C-732AE7E4DAAB");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid MORTE = new Guid("5602124F-7E16-40B6-825C-BC9D76B2899A");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid ABATE = new Guid("0BEAD788-A7A8-4AEF-9127-CCCD8A9CFC4E");

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public static readonly Guid VENDA = new Guid("906B2140-A7B5-47F1-9CC4-AF58A239A7CA");
}
