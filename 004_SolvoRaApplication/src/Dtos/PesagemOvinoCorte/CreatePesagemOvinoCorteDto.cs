/*
 * Request body for recording a weighing of a batch. Only the batch key and the weighing date are
 * non-nullable, so every other field may be omitted and arrive as null.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Requests;

namespace SolvoRa.Application.Dtos.PesagemOvinoCorte;

public class CreatePesagemOvinoCorteDto : RequestBase
{
    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid? COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid CodOvCorteLote { get; set; }
    [JsonPropertyName("DAT_PESAGEM")]
    public DateTime DAT_PESAGEM { get; set; }
    [JsonPropertyName("ECC")]
    public int? ECC { get; set; }
    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string? NM_CORTE_ANIMAL_CATEGORIA { get; set; }
    [JsonPropertyName("NM_CORTE_LOTE")]
    public string? NM_CORTE_LOTE { get; set; }
    [JsonPropertyName("NU_PESO_ATUAL")]
    public decimal? NU_PESO_ATUAL { get; set; }
}
