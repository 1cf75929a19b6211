/*
 * Carries one HisPropriedadeArea record tied to a property area. It records who included, changed
 * or excluded it and when, along with activation and inactivation dates, whether the land is
 * leased, its area breakdown by use and its bare-land value. Each area figure except
 * NuGraosCereais is a non-nullable decimal, so one omitted from the JSON arrives as 0.
 */
using System.Text.Json.Serialization;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Application.Requests.Propriedade;

public class HisPropriedadeAreaRequest : RequestBase
{
    /// <summary>
    /// Among the ids only this int key is nullable; the link to the property area is a non-nullable
    /// Guid.
    /// </summary>
    [JsonPropertyName("COD_HIS_PROPRIEDADE_AREA")]
    public int? CodHisPropriedadeArea { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE_AREA")]
    public Guid CodPropriedadeArea { get; set; }

    [JsonPropertyName("COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    [JsonPropertyName("COD_USUARIO_EXCLUSAO")]
    public Guid? CodUsuarioExclusao { get; set; }

    /// <summary>
    /// The inclusion user and the inclusion, change and sync dates are non-nullable, while the
    /// change and exclusion users and the activation, inactivation and exclusion dates may be null.
    /// </summary>
    [JsonPropertyName("COD_USUARIO_INCLUSAO")]
    public Guid CodUsuarioInclusao { get; set; }

    [JsonPropertyName("DAT_ALTERACAO")]
    public DateTime DatAlteracao { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DatAtivacao { get; set; }

    [JsonPropertyName("DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }

    [JsonPropertyName("DAT_INATIVACAO")]
    public DateTime? DatInativacao { get; set; }

    [JsonPropertyName("DAT_INCLUSAO")]
    public DateTime DatInclusao { get; set; }

    [JsonPropertyName("DAT_SINCRONIZACAO")]
    public DateTime DatSincronizacao { get; set; }

    /// <summary>
    /// Non-nullable bool, so an omitted flag reads as false.
    /// </summary>
    [JsonPropertyName("FLG_ARRENDADA")]
    public bool FlgArrendada { get; set; }

    [JsonPropertyName("NU_AREA_ACUDES_REPRESAS")]
    public decimal NuAreaAcudesRepresas { get; set; }

    [JsonPropertyName("NU_AREA_AGRICULTURA")]
    public decimal NuAreaAgricultura { get; set; }

    [JsonPropertyName("NU_AREA_APP")]
    public decimal NuAreaApp { get; set; }

    [JsonPropertyName("NU_AREA_ATIVIDADES_PRODUTIVAS")]
    public decimal NuAreaAtividadesProdutivas { get; set; }

    [JsonPropertyName("NU_AREA_BENFEITORIAS")]
    public decimal NuAreaBenfeitorias { get; set; }

    [JsonPropertyName("NU_AREA_ESTRADAS")]
    public decimal NuAreaEstradas { get; set; }

    [JsonPropertyName("NU_AREA_NAO_AGRICOLA")]
    public decimal NuAreaNaoAgricola { get; set; }

    [JsonPropertyName("NU_AREA_OUTRAS_ATIVIDADES")]
    public decimal NuAreaOutrasAtividades { get; set; }

    [JsonPropertyName("NU_AREA_PECUARIA")]
    public decimal NuAreaPecuaria { get; set; }

    [JsonPropertyName("NU_AREA_RESERVA_LEGAL")]
    public decimal NuAreaReservaLegal { get; set; }

    [JsonPropertyName("NU_AREA_TOTAL")]
    public decimal NuAreaTotal { get; set; }

    [JsonPropertyName("NU_AREA_VEGETACAO_NATIVA")]
    public decimal NuAreaVegetacaoNativa { get; set; }

    /// <summary>
    /// This is the one nullable figure in the block; when omitted it stays null rather than 0.
    /// </summary>
    [JsonPropertyName("NU_GRAOS_CEREAIS")]
    public decimal? NuGraosCereais { get; set; }

    [JsonPropertyName("VLR_TERRA_NUA")]
    public decimal VlrTerraNua { get; set; }
}
