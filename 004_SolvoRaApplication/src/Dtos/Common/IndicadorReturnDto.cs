/*
 * Returns an indicator to clients with PascalCase properties under upper-case JSON keys. It adds
 * two computed read-only values, a nested unit of measure, and a child collection kept out of
 * JSON. The flags pass through ConverterBoolUtilities, as in IndicadorRecomendadosDto.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Common;

public class IndicadorReturnDto : BaseDto
{
    [JsonPropertyName("COD_INDICADOR")]
    public int? CodIndicador { get; set; }

    [JsonPropertyName("NU_INDICADOR")]
    public int NuIndicador { get; set; }

    [JsonPropertyName("DSC_INDICADOR")]
    public string DscIndicador { get; set; }

    /// <summary>
    /// Computed on each read and sent out only. System.Text.Json skips get-only properties when
    /// reading. For example, CodIndicador 12 with DscIndicador "Leite" gives "12-Leite", and a null
    /// CodIndicador gives "-Leite".
    /// </summary>
    [JsonPropertyName("DSC_INDICADOR_COMBO")]
    public string DSC_INDICADOR_COMBO => $"{CodIndicador}-{DscIndicador}";

    /// <summary>
    /// Only NuMesPeriodo == 1 yields "MENSAL". Every other value, including 0 or 12, yields
    /// "ANUAL". This does not depend on FlgMensal or FlgAnual.
    /// </summary>
    [JsonPropertyName("PERIODICIDADE")]
    public string PERIODICIDADE => NuMesPeriodo == 1 ? "MENSAL" : "ANUAL";
    [JsonPropertyName("DSC_SIGLA")]
    public string DscSigla { get; set; }

    [JsonPropertyName("NU_MES_PERIODO")]
    public int NuMesPeriodo { get; set; }

    [JsonPropertyName("COD_UNIDADE_MEDIDA")]
    public Guid? CodUnidadeMedida { get; set; }
    
    /// <summary>
    /// NotMapped excludes this nested unit from schema mapping that reads DataAnnotations, but it
    /// is still serialized under UNIDADE_MEDIDA. CodUnidadeMedida carries the key on its own.
    /// </summary>
    [NotMapped]
    [JsonPropertyName("UNIDADE_MEDIDA")]
    public UnidadeMedidaReturnDto UnidadeMedida { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_GERAL")]
    public bool FlgGeral { get; set; }


    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_MEDIA_PONDERADA")]
    public bool FlgMediaPonderada { get; set; }

    [JsonPropertyName("TXT_DESCRICAO")]
    public string TxtDescricao { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_MENSAL")]
    public bool? FlgMensal { get; set; }

    [JsonConverter(typeof(ConverterBoolUtilities))]
    [JsonPropertyName("FLG_ANUAL")]
    public bool? FlgAnual { get; set; }

    [JsonPropertyName("DSC_UNIDADE_MEDIDA")]
    public string DscUnidadeMedida { get; set; }

    [JsonPropertyName("SEQ")]
    public int? Seq { get; set; }
    /// <summary>
    /// Never serialized, because of JsonIgnore, and left out of schema mapping. It starts as an
    /// empty list, so callers can add to it without a null check.
    /// </summary>
    [JsonIgnore]
    [NotMapped]
    public virtual ICollection<AtividadeIndicadorReturnDto> AtividadeIndicadors { get; set; } =
        new List<AtividadeIndicadorReturnDto>();
}
