using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Application.Dtos.LoteCorte;

/// <summary>
/// The lot's name, category and headcount, besides the fields inherited from RequestBase.
/// </summary>
public class CreateLoteCorteDto : RequestBase
{
    [JsonPropertyName("NM_LOTE")]
    public string NmLote { get; set; } = default!;

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid CodCorteAnimalCategoria { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DatAtivacao { get; set; }

    [JsonPropertyName("NU_ANIMAIS")]
    public int NuAnimais { get; set; }
}
