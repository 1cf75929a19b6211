using SolvoRa.Application.Requests;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.LoteOvinoCorte;

/// <summary>
/// The lot's name, category and headcount, besides the fields inherited from RequestBase.
/// </summary>
public class CreateLoteOvinoCorteDto : RequestBase
{
    [JsonPropertyName("NM_LOTE")]
    public string NmLote { get; set; } = default!;

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid CodOvCorteAnimalCategoria { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DatAtivacao { get; set; }

    [JsonPropertyName("NU_ANIMAIS")]
    public int NuAnimais { get; set; }
}
