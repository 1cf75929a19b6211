/*
 * Period filter over a property, with optional start and end dates, a lot list, an animal and a
 * producer property; NotMapped marks the last two for Entity Framework to skip.
 */
#nullable disable

using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Application.Requests.Filters;

public class PeriodoFilterRequest
{
    public Guid COD_PROPRIEDADE
    {
        get; set;
    }
    public DateTime? DAT_INICIAL
    {
        get; set;
    }

    public DateTime? DAT_FINAL
    {
        get; set;
    }

    public Guid[] COD_LOTE
    {
        get; set;
    }

    [NotMapped]
    public Guid? COD_ANIMAL
    {
        get; set;
    }

    [NotMapped]
    public Guid? PropriedadeProdutor
    {
        get; set;
    }
}
