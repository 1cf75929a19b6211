/*
 * Update payload for a lot's movement record, with the same properties and JSON names as
 * CreateAnimalMovimentacaoCorteDto but derived from BaseDto instead of RequestBase. It sends
 * counts and averages only, refers to the lot and category by id, and carries no total, since
 * AnimalMovimentacaoCorteDto derives that from the counts.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

namespace SolvoRa.Application.Dtos.AnimalMovimentacaoCorte;

public class UpdateAnimalMovimentacaoCorteDto : BaseDto
{
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid CodCorteLote { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DatReferencia { get; set; }

    [JsonPropertyName("NU_QTD_ANIMAIS_ATUAL")]
    public int? NuQtdAnimaisAtual { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NU_QTD_MORTE")]
    public int? NuQtdMorte { get; set; }

    [JsonPropertyName("NU_QTD_VENDA")]
    public int? NuQtdVenda { get; set; }

    [JsonPropertyName("NU_QTD_CONSUMO_DOACAO")]
    public int? NuQtdConsumoDoacao { get; set; }

    [JsonPropertyName("NU_QTD_NASCIMENTO")]
    public int? NuQtdNascimento { get; set; }

    [JsonPropertyName("NU_QTD_AQUISICAO")]
    public int? NuQtdAquisicao { get; set; }

    [JsonPropertyName("NU_QTD_INICIAL")]
    public int? NuQtdInicial { get; set; }

    [JsonPropertyName("NU_QTD_TRANSFERENCIA")]
    public int? NuQtdTransferencia { get; set; }

    /// <summary>
    /// Decimal, unlike the int fields of the same JSON name in the output DTOs.
    /// </summary>
    [JsonPropertyName("NU_IDADE_MEDIA")]
    public decimal? NuIdadeMedia { get; set; }

    [JsonPropertyName("NU_PESO_MEDIO")]
    public decimal? NuPesoMedio { get; set; }
}
