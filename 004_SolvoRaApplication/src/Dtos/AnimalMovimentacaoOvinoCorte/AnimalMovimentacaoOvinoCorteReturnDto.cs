/*
 * Same JSON payload as AnimalMovimentacaoOvinoCorteDto, field for field, but most C# properties
 * use PascalCase names, several with an Ov infix such as CodOvCorteLote, while JsonPropertyName
 * keeps the uppercase wire names. The JSON names, not the C# names, show which properties of the
 * two classes correspond.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.AnimalMovimentacaoOvinoCorte;

public class AnimalMovimentacaoOvinoCorteReturnDto : BaseReturnDto
{
    /// <summary>
    /// An integer id, while the lot, category, transfer and phase ids are Guids.
    /// </summary>
    [JsonPropertyName("COD_CORTE_ANIMAL_MOVIMENTACAO")]
    public int? CodOvCorteAnimalMovimentacao { get; set; }

    [JsonPropertyName("COD_CORTE_LOTE")]
    public Guid CodOvCorteLote { get; set; }

    [JsonPropertyName("COD_TRANSFERENCIA")]
    public Guid? CodTransferencia { get; set; }

    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DatReferencia { get; set; }

    [JsonPropertyName("NU_QTD_ANIMAIS_ATUAL")]
    public int? NuQtdAnimaisAtual { get; set; }

    [JsonPropertyName("NU_QTD_INICIAL")]
    public int? NuQtdInicial { get; set; }

    [JsonPropertyName("NU_QTD_NASCIMENTO")]
    public int? NuQtdNascimento { get; set; }

    [JsonPropertyName("NU_QTD_AQUISICAO")]
    public int? NuQtdAquisicao { get; set; }

    [JsonPropertyName("NU_PESO_MEDIO")]
    public decimal? NuPesoMedio { get; set; }

    [JsonPropertyName("NU_QTD_MORTE")]
    public int? NuQtdMorte { get; set; }

    [JsonPropertyName("NU_QTD_VENDA")]
    public int? NuQtdVenda { get; set; }

    [JsonPropertyName("NU_QTD_CONSUMO_DOACAO")]
    public int? NuQtdConsumoDoacao { get; set; }

    [JsonPropertyName("NU_IDADE_MEDIA")]
    public decimal? NuIdadeMedia { get; set; }

    [JsonPropertyName("NU_QTD_TRANSFERENCIA")]
    public int? NuQtdTransferencia { get; set; }

    [JsonPropertyName("FLG_MIGRACAO_DADOS")]
    public bool? FlgMigracaoDados { get; set; }

    [JsonPropertyName("COD_CORTE_FASE")]
    public Guid? CodOvCorteFase { get; set; }

    /// <summary>
    /// A non-nullable string here, unlike the nullable OPERACAO in AnimalMovimentacaoOvinoCorteDto.
    /// </summary>
    [JsonPropertyName("OPERACAO")]
    public string Operacao { get; set; }

    [JsonPropertyName("NM_CORTE_LOTE")]
    public string NM_CORTE_LOTE { get; set; }

    [JsonPropertyName("COD_CORTE_ANIMAL_CATEGORIA")]
    public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("NM_CORTE_ANIMAL_CATEGORIA")]
    public string NM_CORTE_ANIMAL_CATEGORIA { get; set; }

    [JsonPropertyName("SEM_VISITA_CADASTRADA")]
    public bool? SEM_VISITA_CADASTRADA { get; set; }

    /// <summary>
    /// A plain settable total, not computed from the counts.
    /// </summary>
    [JsonPropertyName("NU_QTD_TOTAL")]
    public int NU_QTD_TOTAL { get; set; }
}
