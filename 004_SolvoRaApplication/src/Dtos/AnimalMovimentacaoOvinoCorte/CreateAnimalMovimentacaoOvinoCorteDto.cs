/*
 * Request for a sheep lot movement record, built on RequestBase and carrying the full set of
 * fields of AnimalMovimentacaoOvinoCorteDto, including the record's own integer id, the lot and
 * category names and the total. Property names match the JSON names exactly, and
 * UpdateAnimalMovimentacaoOvinoCorteDto reuses this class unchanged.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalMovimentacaoOvinoCorte;

public class CreateAnimalMovimentacaoOvinoCorteDto : SolvoRa.Application.Requests.RequestBase
{
    /// <summary>
    /// The category and lot ids are non-nullable Guids, so an omitted value yields the type's
    /// default instead of null.
    /// </summary>
    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_MOVIMENTACAO")]
    public int? COD_CORTE_ANIMAL_MOVIMENTACAO { get; set; }

    [JsonPropertyName("COD_CORTE_FASE")]
    public Guid? COD_CORTE_FASE { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid COD_CORTE_LOTE { get; set; }

    [JsonPropertyName("COD_TRANSFERENCIA")]
    public Guid? COD_TRANSFERENCIA { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DAT_REFERENCIA { get; set; }

    [JsonPropertyName("NU_QTD_ANIMAIS_ATUAL")]
    public int? NU_QTD_ANIMAIS_ATUAL { get; set; }

    [JsonPropertyName("NU_QTD_INICIAL")]
    public int? NU_QTD_INICIAL { get; set; }

    [JsonPropertyName("NU_QTD_NASCIMENTO")]
    public int? NU_QTD_NASCIMENTO { get; set; }

    [JsonPropertyName("NU_QTD_AQUISICAO")]
    public int? NU_QTD_AQUISICAO { get; set; }

    [JsonPropertyName("NU_PESO_MEDIO")]
    public decimal? NU_PESO_MEDIO { get; set; }

    [JsonPropertyName("NU_QTD_MORTE")]
    public int? NU_QTD_MORTE { get; set; }

    [JsonPropertyName("NU_QTD_VENDA")]
    public int? NU_QTD_VENDA { get; set; }

    [JsonPropertyName("NU_QTD_CONSUMO_DOACAO")]
    public int? NU_QTD_CONSUMO_DOACAO { get; set; }

    [JsonPropertyName("NU_IDADE_MEDIA")]
    public decimal? NU_IDADE_MEDIA { get; set; }

    [JsonPropertyName("NU_QTD_TRANSFERENCIA")]
    public int? NU_QTD_TRANSFERENCIA { get; set; }

    [JsonPropertyName("FLG_MIGRACAO_DADOS")]
    public bool? FLG_MIGRACAO_DADOS { get; set; }

    /// <summary>
    /// OPERACAO and the two name strings are plain strings with no default value, so they stay null
    /// when absent from the JSON.
    /// </summary>
    [JsonPropertyName("OPERACAO")]
    public string OPERACAO { get; set; }

    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }

    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("SEM_VISITA_CADASTRADA")]
    public bool? SEM_VISITA_CADASTRADA { get; set; }

    /// <summary>
    /// Sent by the caller as a plain value; nothing in this class derives it from the counts.
    /// </summary>
    [JsonPropertyName("NU_QTD_TOTAL")]
    public int NU_QTD_TOTAL { get; set; }
}
