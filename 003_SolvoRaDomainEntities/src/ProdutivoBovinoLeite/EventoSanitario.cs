/*
 * Records one dated event of a required TipoEventoSanitario for a required Animal, with an
 * observation text. Both navigations are required and start as null! until loaded.
 */
using SolvoRa.Domain.Entities;
using System;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite;

public class EventoSanitario : EntityBase
{
    public int? CodEventoSanitario { get; set; }

    public DateTime DatEvento { get; set; }

    public Guid CodAnimal { get; set; }

    public Guid CodTipoEventoSanitario { get; set; }

    public string DscObservacao { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodAnimalInt { get; set; }

    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public int CodTipoEventoSanitarioInt { get; set; }

    /// <summary>
    /// DSC_CATEGORIA_ANIMAL is unmapped, so a category description held here is neither persisted
    /// nor loaded.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public string? DSC_CATEGORIA_ANIMAL { get; set; }

    public virtual Animal CodAnimalNavigation { get; set; } = null!;

    public virtual TipoEventoSanitario CodTipoEventoSanitarioNavigation { get; set; } = null!;
}
