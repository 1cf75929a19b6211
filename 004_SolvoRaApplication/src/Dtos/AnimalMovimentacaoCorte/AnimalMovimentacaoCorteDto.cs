/*
 * Movement record of a cut lot for one category on a reference date, with names, per-event animal
 * counts and an optional nested values object, serialized under uppercase JSON names. The total is
 * not stored but derived from the counts on each read, so changing any count changes the total
 * sent out.
 */
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

namespace SolvoRa.Application.Dtos.AnimalMovimentacaoCorte;

public class AnimalMovimentacaoCorteDto : BaseReturnDto
{
    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid COD_CORTE_LOTE { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DAT_REFERENCIA { get; set; }

    [JsonPropertyName("NU_QTD_ANIMAIS_ATUAL")]
    public int? NU_QTD_ANIMAIS_ATUAL { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }

    [JsonPropertyName("NU_QTD_MORTE")]
    public int? NU_QTD_MORTE { get; set; }

    [JsonPropertyName("NU_QTD_VENDA")]
    public int? NU_QTD_VENDA { get; set; }

    [JsonPropertyName("NU_QTD_CONSUMO_DOACAO")]
    public int? NU_QTD_CONSUMO_DOACAO { get; set; }

    [JsonPropertyName("NU_QTD_NASCIMENTO")]
    public int? NU_QTD_NASCIMENTO { get; set; }

    [JsonPropertyName("NU_QTD_AQUISICAO")]
    public int? NU_QTD_AQUISICAO { get; set; }

    [JsonPropertyName("NU_QTD_INICIAL")]
    public int? NU_QTD_INICIAL { get; set; }

    [JsonPropertyName("NU_QTD_TRANSFERENCIA")]
    public int? NU_QTD_TRANSFERENCIA { get; set; }

    /// <summary>
    /// Nulls count as zero: initial plus the inflows (current, transfer, birth, acquisition) minus
    /// the outflows (death, sale, consumption or donation). With initial 10, current 0, transfer 2,
    /// births 3, acquisitions 1, deaths 1, sales 4 and none consumed, the result is 10 + 6 − 5 =
    /// 11. Having no setter, it is not filled from incoming JSON.
    /// </summary>
    [JsonPropertyName("NU_QTD_TOTAL")]
    public int NU_QTD_TOTAL => 
        NU_QTD_INICIAL.GetValueOrDefault() + 
        (NU_QTD_ANIMAIS_ATUAL.GetValueOrDefault() + NU_QTD_TRANSFERENCIA.GetValueOrDefault() + NU_QTD_NASCIMENTO.GetValueOrDefault() + NU_QTD_AQUISICAO.GetValueOrDefault()) -
        (NU_QTD_MORTE.GetValueOrDefault() + NU_QTD_VENDA.GetValueOrDefault() + NU_QTD_CONSUMO_DOACAO.GetValueOrDefault());

    [JsonPropertyName("CORTE_VALORES_ANIMAIS")]
    public CorteValoresAnimaisDto? CORTE_VALORES_ANIMAIS { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_MOVIMENTACAO")]
    public int? COD_CORTE_ANIMAL_MOVIMENTACAO { get; set; }

    [JsonPropertyName("COD_CORTE_FASE")]
    public int? COD_CORTE_FASE { get; set; }

    /// <summary>
    /// Average age and weight are int here, while the create and update requests hold them as
    /// decimal.
    /// </summary>
    [JsonPropertyName("NU_IDADE_MEDIA")]
    public int? NU_IDADE_MEDIA { get; set; }

    [JsonPropertyName("NU_PESO_MEDIO")]
    public int? NU_PESO_MEDIO { get; set; }
}
