/*
 * Movement record of a sheep cut lot for one category on a reference date, serialized under
 * uppercase JSON names on top of BaseReturnDto. Besides the per-event counts and decimal averages,
 * it carries a transfer id, a data migration flag, an OPERACAO string, a flag named
 * SEM_VISITA_CADASTRADA, and the lot and category names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalMovimentacaoOvinoCorte;

public class AnimalMovimentacaoOvinoCorteDto : BaseReturnDto
{
    [JsonPropertyName("COD_CORTE_ANIMAL_MOVIMENTACAO")]
    public int? COD_CORTE_ANIMAL_MOVIMENTACAO { get; set; }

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
    /// Guid here, while the bovine movement DTOs hold COD_CORTE_FASE as int.
    /// </summary>
    [JsonPropertyName("COD_CORTE_FASE")]
    public Guid? COD_CORTE_FASE { get; set; }
    
    /// <summary>
    /// Nullable here, but not in the return DTO of the same shape.
    /// </summary>
    [JsonPropertyName("OPERACAO")]
    public string? OPERACAO { get; set; }

    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("SEM_VISITA_CADASTRADA")]
    public bool? SEM_VISITA_CADASTRADA { get; set; }

    /// <summary>
    /// Stored as given rather than derived from the counts as AnimalMovimentacaoCorteDto does, so
    /// it holds only what was set or received.
    /// </summary>
    [JsonPropertyName("NU_QTD_TOTAL")]
    public int NU_QTD_TOTAL { get; set; }
}
