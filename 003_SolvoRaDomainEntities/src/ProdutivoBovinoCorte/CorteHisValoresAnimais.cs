/*
 * Keeps one history row of a category's value settings: unit value, useful life, average weight,
 * average value and unit. Each row links to a CorteValoresAnimais record through a required key,
 * and optionally to a property.
 */
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoCorte;

/// <summary>
/// Tabela de histórico de Valores (custo) de categorias de animais (Corte).
/// </summary>
public partial class CorteHisValoresAnimais : EntityBase
{
    /// <summary>
    /// Nullable, so a history row may have no property, while CodValoresAnimais and
    /// CodCategoriaAnimal are always required.
    /// </summary>
    public Guid? CodPropriedade { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int? CodPropriedadeInt { get; set; }

    public int? CodHisValoresAnimais { get; set; }

    public Guid CodValoresAnimais { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodValoresAnimaisInt { get; set; }

    public Guid CodCategoriaAnimal { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodCategoriaAnimalInt { get; set; }

    public decimal VlrUnitario { get; set; }

    public int? NuVidaUtil { get; set; }

    public decimal? PesoMedioCategoria { get; set; }

    public decimal? VlrMedioCategoria { get; set; }

    public string Unidade { get; set; }

    /// <summary>
    /// Has no initializer, unlike CodValoresAnimaisNavigation, and stays null until it is loaded or
    /// assigned.
    /// </summary>
    public virtual Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }

    public virtual CorteValoresAnimais CodValoresAnimaisNavigation { get; set; } = null!;
}
