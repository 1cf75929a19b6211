/*
 * Maps a talhao history record onto BaseReturnDto by pairing each related code with a nested
 * return object. COD_X holds the Guid key, and X, the same key without the COD_ prefix, holds the
 * related record, which stays null unless filled. Property names are Pascal-case while every JSON
 * key is upper-case. Only CodHisTalhao keeps the int type used by HisTalhaoDto.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Safra;
using SolvoRa.Domain.Utilities;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class HisTalhaoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_HIS_TALHAO")]
    public int? CodHisTalhao { get; set; }

    /// <summary>
    /// The only required Guid key; every other related key is nullable.
    /// </summary>
    [JsonPropertyName("COD_TALHAO")]
    public Guid CodTalhao { get; set; }

    [JsonPropertyName("TALHAO")]
    public TalhaoReturnDto Talhao { get; set; }

    [JsonPropertyName("COD_TALHAO_PAI")]
    public Guid? CodTalhaoPai { get; set; }

    /// <summary>
    /// Reuses TalhaoReturnDto, so the parent has the same shape as Talhao.
    /// </summary>
    [JsonPropertyName("TALHAO_PAI")]
    public TalhaoReturnDto TalhaoPai { get; set; }

    [JsonPropertyName("COD_TIPO_IRRIGACAO")]
    public Guid? CodTipoIrrigacao { get; set; }

    [JsonPropertyName("TIPO_IRRIGACAO")]
    public TipoIrrigacaoReturnDto TipoIrrigacao { get; set; }

    [JsonPropertyName("COD_ESTAGIO_TALHAO")]
    public Guid? CodEstagioTalhao { get; set; }

    [JsonPropertyName("ESTAGIO_TALHAO")]
    public EstagioTalhaoReturnDto EstagioTalhao { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE_AREA")]
    public Guid? CodPropriedadeArea { get; set; }

    [JsonPropertyName("PROPRIEDADE_AREA")]
    public PropriedadeAreaReturnDto PropriedadeArea { get; set; }

    [JsonPropertyName("NM_TALHAO")]
    public string NmTalhao { get; set; }

    /// <summary>
    /// Non-nullable, while the area breakdowns below are all nullable.
    /// </summary>
    [JsonPropertyName("NU_AREA_TOTAL")]
    public decimal NuAreaTotal { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DatAtivacao { get; set; }

    [JsonPropertyName("DAT_INATIVACAO")]
    public DateTime? DatInativacao { get; set; }

    [JsonPropertyName("FLG_ATIVO")]
    public bool FlgAtivo { get; set; }

    [JsonPropertyName("NU_AREA_ACUDE_REPRESA")]
    public decimal? NuAreaAcudeRepresa { get; set; }

    [JsonPropertyName("NU_AREA_BENFEITORIA")]
    public decimal? NuAreaBenfeitoria { get; set; }

    [JsonPropertyName("NU_AREA_ESTRADA")]
    public decimal? NuAreaEstrada { get; set; }

    [JsonPropertyName("NU_AREA_APP")]
    public decimal? NuAreaApp { get; set; }

    [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
    public decimal? NuAreaReservaLegal { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? CodAtividade { get; set; }

    [JsonPropertyName("ATIVIDADE")]
    public AtividadeReturnDto Atividade { get; set; }

    /// <summary>
    /// These flags have no converter attributes here, unlike in HisTalhaoDto, so they use the
    /// serializer's default bool handling.
    /// </summary>
    [JsonPropertyName("FLG_ARRENDADO")]
    public bool? FlgArrendado { get; set; }

    [JsonPropertyName("FLG_PERENIDADE_ANUAL")]
    public bool? FlgPerenidadeAnual { get; set; }

    [JsonPropertyName("FLG_CONSORCIADA")]
    public bool? FlgConsorciada { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? CodSafra { get; set; }

    [JsonPropertyName("SAFRA")]
    public SafraReturnDto Safra { get; set; }

    [JsonPropertyName("DAT_PLANTIO")]
    public DateTime? DatPlantio { get; set; }
}
