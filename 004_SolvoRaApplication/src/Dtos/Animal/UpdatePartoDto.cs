/*
 * Carries one COD_PARTO record: its date, COD_MAE with an optional nested AnimalDto, the linked
 * COBERTURA, and the CRIA animals as AnimalDto objects.
 */
using System.Text.Json.Serialization;
using Newtonsoft.Json;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

namespace SolvoRa.Application.Dtos.Animal;

public class UpdatePartoDto
{
    [JsonPropertyName("RowId")]
    [JsonProperty("RowId")]
    public Guid RowId { get; set; }
    [JsonPropertyName("COD_PARTO")]
    public int? COD_PARTO { get; set; }
    [JsonPropertyName("DAT_PARTO")]
    public DateTime? DAT_PARTO { get; set; }
    [JsonPropertyName("COD_MAE")]
    public Guid? COD_MAE { get; set; }
    [JsonPropertyName("MAE")]
    public AnimalDto? MAE { get; set; }
    [JsonPropertyName("COBERTURA")]
    public COBERTURA COBERTURA { get; set; }
    [JsonPropertyName("CRIA")]
    public ICollection<AnimalDto> CRIA { get; set; }
    /// <summary>
    /// QTDE_CRIA is sent on its own and is not derived from the size of the CRIA collection.
    /// </summary>
    [JsonPropertyName("QTDE_CRIA")]
    public int? QTDE_CRIA { get; set; }
}
