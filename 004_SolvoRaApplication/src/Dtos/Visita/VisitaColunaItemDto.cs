/*
 * Carries one item row of a visit, keyed by property, visit, item and subgroup Guids, in and out
 * of JSON. The row can hold child rows of its own type in LANCAMENTO_DETALHE, apportionment rows
 * to save and to delete, and column values keyed by string in COLUNAS. The reference date is not
 * stored; it is worked out from the month and year fields each time it is read.
 */
using SolvoRa.Application.Dtos.TabelasRateio;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class VisitaColunaItemDto : BaseDto
{
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_VISITA")]
    public Guid COD_VISITA { get; set; }

    [JsonPropertyName("COD_ITEM")]
    public Guid COD_ITEM { get; set; }

    [JsonPropertyName("NM_ITEM")]
    public string? NM_ITEM { get; set; }

    [JsonPropertyName("CD_SUBGRUPO")]
    public Guid CD_SUBGRUPO { get; set; }

    /// <summary>
    /// Read-only, so it is written out but never set from incoming JSON. With month and year both
    /// nonzero it returns day 1 of that month at midnight; for example, month 7 gives day 1 of
    /// month 7 of the given year. If either field is zero it returns the date part of
    /// BrasiliaTime.Now, so the value changes from day to day. A month outside 1 to 12, or a
    /// negative or out-of-range year, makes the DateTime constructor throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    [JsonPropertyName("DAT_REFERENCIA")]
    public DateTime DAT_REFERENCIA
    {
        get
        {
            if(NUM_ANO_REFERENCIA == 0 || NUM_MES_REFERENCIA == 0)
                return BrasiliaTime.Now.Date;

            return new DateTime(NUM_ANO_REFERENCIA, NUM_MES_REFERENCIA, 1);
        }
    }

    [JsonPropertyName("NUM_MES_REFERENCIA")]
    public int NUM_MES_REFERENCIA { get; set; }

    [JsonPropertyName("NUM_ANO_REFERENCIA")]
    public int NUM_ANO_REFERENCIA { get; set; }

    [JsonPropertyName("FLG_VERIFICADO")]
    public bool? FLG_VERIFICADO { get; set; }

    [JsonPropertyName("LABEL_DETALHE")]
    public string? LABEL_DETALHE { get; set; }

    [JsonPropertyName("PRIORIDADE_ORDENACAO")]
    public int? PRIORIDADE_ORDENACAO { get; set; }

    [JsonPropertyName("FLG_OBSERVACAO_REFERENCIA")]
    public bool? FLG_OBSERVACAO_REFERENCIA { get; set; }

    [JsonPropertyName("COD_RATEIO")]
    public Guid? COD_RATEIO { get; set; }

    [JsonPropertyName("FLG_RATEIO")]
    public bool FLG_RATEIO { get; set; }

    [JsonPropertyName("COD_ORI_VISITA")]
    public int? COD_ORI_VISITA { get; set; }

    [JsonPropertyName("COD_ORI_COLUNA")]
    public int? COD_ORI_COLUNA { get; set; }

    [JsonPropertyName("COD_ORI_ITEM")]
    public int? COD_ORI_ITEM { get; set; }

    [JsonPropertyName("COD_ORI_PROPRIEDADE")]
    public int? COD_ORI_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_ORI_SITUACAO_VISITA")]
    public int? COD_ORI_SITUACAO_VISITA { get; set; }

    [JsonPropertyName("FLG_VIRTUAL")]
    public bool FLG_VIRTUAL { get; set; }

    [JsonPropertyName("FLG_RESGATE")]
    public bool? FLG_RESGATE { get; set; }

    [JsonPropertyName("TEM_RATEIO")]
    public bool? TEM_RATEIO { get; set; }

    /// <summary>
    /// Both lists stay null unless the payload or a caller sets them, so check for null before
    /// iterating.
    /// </summary>
    [JsonPropertyName("RATEIO_ITEMS_SAVE")]
    public ICollection<RateioItemsDto>? RATEIO_ITEMS_SAVE { get; set; }

    [JsonPropertyName("RATEIO_ITEMS_DELETE")]
    public ICollection<RateioItemsDto>? RATEIO_ITEMS_DELETE { get; set; }

    /// <summary>
    /// Starts as an empty dictionary, but an explicit null in the JSON replaces it with null.
    /// </summary>
    [JsonPropertyName("COLUNAS")]
    public IDictionary<string, ColunaDto>? COLUNAS { get; set; } = new Dictionary<string, ColunaDto>();

    /// <summary>
    /// Defaults to true, so a payload that omits isSaved reads back as saved. Its wire name is
    /// camel case, unlike the other fields.
    /// </summary>
    [JsonPropertyName("isSaved")]
    public bool IsSaved { get; set; } = true;

    /// <summary>
    /// Starts as an empty list and holds rows of this same type, so one payload can carry a tree of
    /// any depth.
    /// </summary>
    [JsonPropertyName("LANCAMENTO_DETALHE")]
    public ICollection<VisitaColunaItemDto> LANCAMENTO_DETALHE { get; set; } = [];

    /// <summary>
    /// Static, so every instance shares one dictionary and it is not written into each serialized
    /// object. It maps a single item key to sort priority 0. The field is readonly, but entries
    /// added to the dictionary are still seen everywhere.
    /// </summary>
    [JsonPropertyName("ITEM_PRIORIDADE_ORDENACAO")]
    public static readonly IDictionary<Guid, int> ITEM_PRIORIDADE_ORDENACAO =
        new Dictionary<Guid, int>()
        {
            { Guid.Parse("B1EB7488-B6D8-44C6-ADFE-6AE2DEE3572D"), 0 }
        };
}
