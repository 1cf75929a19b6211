/*
 * Binds the JSON body for creating a talhao on top of RequestBase, with every property pinned to
 * its upper-case key. Both serializers' namespaces are in scope, so each converted bool flag
 * carries one converter per library. The single nested CULTURA_ATIVA uses CreateTalhaoCultura_Dto,
 * while the TALHAO_CULTURA collection uses the separately imported CreateTalhaoCulturaDto.
 */
using SolvoRa.Application.Dtos.TalhaoCultura;
using SolvoRa.Application.Requests;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Talhao;

public class CreateTalhaoDto : RequestBase
{
    /// <summary>
    /// Has no initializer, so it stays null when the key is absent.
    /// </summary>
    [JsonPropertyName("CULTURA_ATIVA2")]
    public List<Guid> CULTURA_ATIVA2 { get; set; }

    /// <summary>
    /// Both imported namespaces define an attribute named JsonConverter, so each is written fully
    /// qualified. One converter serves System.Text.Json and the other serves Newtonsoft.
    /// </summary>
    [JsonPropertyName("FLG_CONSORCIADA")]
    [System.Text.Json.Serialization.JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_CONSORCIADA { get; set; }

    [JsonPropertyName("DAT_PLANTIO")]
    public DateTime? DAT_PLANTIO { get; set; }

    [JsonPropertyName("COD_SAFRA")]
    public Guid? COD_SAFRA { get; set; }

    [JsonPropertyName("COD_ESTAGIO_TALHAO")]
    public Guid? COD_ESTAGIO_TALHAO { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? COD_ATIVIDADE { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE { get; set; }

    [JsonPropertyName("COD_TALHAO_PAI")]
    public Guid? COD_TALHAO_PAI { get; set; }

    [JsonPropertyName("COD_TIPO_IRRIGACAO")]
    public Guid? COD_TIPO_IRRIGACAO { get; set; }

    [JsonPropertyName("DAT_ATIVACAO")]
    public DateTime? DAT_ATIVACAO { get; set; }

    [JsonPropertyName("NM_TALHAO")]
    public string NM_TALHAO { get; set; }

    [JsonPropertyName("FLG_ATIVO")]
    public bool FLG_ATIVO { get; set; }

    /// <summary>
    /// Non-nullable, so a missing total binds as 0 rather than null.
    /// </summary>
    [JsonPropertyName("NU_AREA_TOTAL")]
    public decimal NU_AREA_TOTAL { get; set; }

    [JsonPropertyName("VLR_CUSTO_FORMACAO")]
    public decimal? VLR_CUSTO_FORMACAO { get; set; }

    [JsonPropertyName("VIDA_UTIL")]
    public decimal? VIDA_UTIL { get; set; }

    /// <summary>
    /// Created up front, so callers can read its fields without a null check unless the JSON sends
    /// null.
    /// </summary>
    [JsonPropertyName("CULTURA_ATIVA")]
    public CreateTalhaoCultura_Dto CULTURA_ATIVA { get; set; } = new CreateTalhaoCultura_Dto();

    [JsonPropertyName("DSC_OBSERVACAO")]
    public string DSC_OBSERVACAO { get; set; }

    [JsonPropertyName("FLG_ARRENDADO")]
    [System.Text.Json.Serialization.JsonConverter(typeof(ConverterBoolUtilities))]
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_ARRENDADO { get; set; }

    /// <summary>
    /// Held as an int, so unlike the two converted bool flags it carries no converter.
    /// </summary>
    [JsonPropertyName("FLG_PERENIDADE_ANUAL")]
    public int FLG_PERENIDADE_ANUAL { get; set; }

    /// <summary>
    /// Has no initializer, so it is null when the key is absent.
    /// </summary>
    [JsonPropertyName("TALHAO_CULTURA")]
    public ICollection<CreateTalhaoCulturaDto> TALHAO_CULTURA { get; set; }
}
