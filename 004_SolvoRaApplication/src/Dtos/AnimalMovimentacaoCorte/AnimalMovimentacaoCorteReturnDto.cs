/*
 * Same JSON shape as AnimalMovimentacaoCorteDto, but most C# properties use PascalCase names, and
 * the JsonPropertyName attributes keep the uppercase wire names, so both classes read and write
 * the same payload. It derives from BaseDto and nests CorteValoresAnimaisReturnDto for the values.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

namespace SolvoRa.Application.Dtos.AnimalMovimentacaoCorte;

public class AnimalMovimentacaoCorteReturnDto : BaseDto
{
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid CodCorteLote { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DatReferencia { get; set; }

    [JsonPropertyName("NU_QTD_ANIMAIS_ATUAL")]
    public int? NuQtdAnimaisAtual { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }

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
    /// A plain settable value, not computed from the counts as in AnimalMovimentacaoCorteDto, so it
    /// holds only what was deserialized or assigned.
    /// </summary>
    [JsonPropertyName("NU_QTD_TOTAL")]
    public int NU_QTD_TOTAL { get; set; }

    [JsonPropertyName("CORTE_VALORES_ANIMAIS")]
    public CorteValoresAnimaisReturnDto? CORTE_VALORES_ANIMAIS { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_MOVIMENTACAO")]
    public int? CodCorteAnimalMovimentacao { get; set; }

    /// <summary>
    /// The C# name differs from the JSON name; code refers to it as CodCorteFaseInt.
    /// </summary>
    [JsonPropertyName("COD_CORTE_FASE")]
    public int? CodCorteFaseInt { get; set; }

    [JsonPropertyName("NU_IDADE_MEDIA")]
    public int? NuIdadeMedia { get; set; }

    [JsonPropertyName("NU_PESO_MEDIO")]
    public int? NuPesoMedio { get; set; }
}
