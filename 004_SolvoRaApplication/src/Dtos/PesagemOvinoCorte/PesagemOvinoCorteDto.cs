/*
 * Response shape for one weighing: the current weight and ECC next to the previous weighing's date
 * and value and two GMD figures, so a client can compare both readings in one payload.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.PesagemOvinoCorte;

public class PesagemOvinoCorteDto : BaseReturnDto
{
    [JsonPropertyName("NU_PESO_ATUAL")]
    public decimal? NU_PESO_ATUAL { get; set; }
    [JsonPropertyName("ECC")]
    public int? ECC { get; set; }
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DAT_PESAGEM { get; set; }
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid CodOvCorteLote { get; set; }
    /// <summary>
    /// Unlike in the request, this key is non-nullable here, so a value is always written to the
    /// response.
    /// </summary>
    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string? NM_CORTE_ANIMAL_CATEGORIA { get; set; }
    [JsonPropertyName("NM_CORTE_LOTE")]
    public string? NM_CORTE_LOTE { get; set; }
    [JsonPropertyName("DAT_ULTIMA_PESAGEM")]
    public DateTime? DAT_ULTIMA_PESAGEM { get; set; }
    [JsonPropertyName("VLR_ULT_GMD")]
    public decimal? VLR_ULT_GMD { get; set; }
    [JsonPropertyName("VLR_GMD_ATUAL")]
    public decimal? VLR_GMD_ATUAL { get; set; }
    [JsonPropertyName("VLR_ULTIMA_PESAGEM")]
    public decimal? VLR_ULTIMA_PESAGEM { get; set; }
}
