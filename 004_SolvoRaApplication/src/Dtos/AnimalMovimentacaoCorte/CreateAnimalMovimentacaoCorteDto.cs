using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

namespace SolvoRa.Application.Dtos.AnimalMovimentacaoCorte;

/// <summary>
/// The lot's counts on a reference date, as in UpdateAnimalMovimentacaoCorteDto, besides the
/// fields of RequestBase.
/// </summary>
public class CreateAnimalMovimentacaoCorteDto : SolvoRa.Application.Requests.RequestBase
{
    /// <summary>
    /// Not nullable, like DatReferencia and the category id, so an omitted value leaves the type's
    /// default instead of null.
    /// </summary>
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid CodCorteLote { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DatReferencia { get; set; }

    /// <summary>
    /// Every count is nullable; AnimalMovimentacaoCorteDto treats a null count as zero when it sums
    /// the total.
    /// </summary>
    [JsonPropertyName("NU_QTD_ANIMAIS_ATUAL")]
    public int? NuQtdAnimaisAtual { get; set; }

    /// <summary>
    /// Only the category id is sent; the category and lot names appear only in the output DTOs.
    /// </summary>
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
    /// Decimal here and in the update request, whereas AnimalMovimentacaoCorteDto exposes average
    /// age and weight as int.
    /// </summary>
    [JsonPropertyName("NU_IDADE_MEDIA")]
    public decimal? NuIdadeMedia { get; set; }

    [JsonPropertyName("NU_PESO_MEDIO")]
    public decimal? NuPesoMedio { get; set; }
}
