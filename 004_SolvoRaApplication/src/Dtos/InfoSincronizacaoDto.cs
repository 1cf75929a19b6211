/*
 * Holds per-user synchronization log entries and the INFO_SINCRONIZACAO wrapper list that carries
 * them as one JSON object. Keys are fixed for both Newtonsoft and System.Text.Json. The entry
 * declares its own copies of the BaseDto audit fields instead of inheriting them, so a key change
 * in BaseDto does not reach this class.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

#nullable disable

namespace SolvoRa.Application.Dtos;

public class InfoSincronizacaoJson
{
    [JsonProperty(propertyName: "INFO_SINCRONIZACAO")]
    [JsonPropertyName(name: "INFO_SINCRONIZACAO")]
    public List<InfoSincronizacaoDto> InfoSincronizacao { get; set; }
}

[JsonObject(Title = "INFO_SINCRONIZACAO")]
public class InfoSincronizacaoDto
{
    /// <summary>
    /// Only System.Text.Json has an attribute here. Newtonsoft falls back to the property name,
    /// which is the same text, so both serializers use ROWID.
    /// </summary>
    [JsonPropertyName(name: "ROWID")]
    public Guid ROWID { get; set; }

    [JsonProperty(propertyName: "USER_ID")]
    [JsonPropertyName(name: "USER_ID")]
    public Guid UserId { get; set; }

    /// <summary>
    /// A numeric flag rather than a bool, so the wire value is a JSON number; the same holds for
    /// ATIVO.
    /// </summary>
    [JsonProperty(propertyName: "SUCCESS")]
    [JsonPropertyName(name: "SUCCESS")]
    public int Success { get; set; }

    [JsonProperty(propertyName: "LOG")]
    [JsonPropertyName(name: "LOG")]
    public string Log { get; set; }

    /// <summary>
    /// Non-nullable, so when the key is absent, this property and DATA_FIM_SINCRONIZACAO keep
    /// DateTime.MinValue instead of null.
    /// </summary>
    [JsonProperty(propertyName: "DATA_INICIO_SINCRONIZACAO")]
    [JsonPropertyName(name: "DATA_INICIO_SINCRONIZACAO")]
    public DateTime DataInicioSincronizacao { get; set; }

    [JsonProperty(propertyName: "DATA_FIM_SINCRONIZACAO")]
    [JsonPropertyName(name: "DATA_FIM_SINCRONIZACAO")]
    public DateTime DataFimSincronizacao { get; set; }

    [JsonProperty(propertyName: "ATIVO")]
    [JsonPropertyName(name: "ATIVO")]
    public int Ativo { get; set; }

    [JsonProperty(propertyName: "DAT_INCLUSAO")]
    [JsonPropertyName(name: "DAT_INCLUSAO")]
    public DateTime? DatInclusao { get; set; }

    [JsonProperty(propertyName: "DAT_ALTERACAO")]
    [JsonPropertyName(name: "DAT_ALTERACAO")]
    public DateTime? DatAlteracao { get; set; }

    [JsonProperty(propertyName: "DAT_EXCLUSAO")]
    [JsonPropertyName(name: "DAT_EXCLUSAO")]
    public DateTime? DatExclusao { get; set; }

    [JsonProperty(propertyName: "DAT_SINCRONIZACAO")]
    [JsonPropertyName(name: "DAT_SINCRONIZACAO")]
    public DateTime? DatSincronizacao { get; set; }

    [JsonProperty(propertyName: "COD_USUARIO_INCLUSAO")]
    [JsonPropertyName(name: "COD_USUARIO_INCLUSAO")]
    public Guid? CodUsuarioInclusao { get; set; }

    [JsonProperty(propertyName: "COD_USUARIO_ALTERACAO")]
    [JsonPropertyName(name: "COD_USUARIO_ALTERACAO")]
    public Guid? CodUsuarioAlteracao { get; set; }

    [JsonProperty(propertyName: "COD_USUARIO_EXCLUSAO")]
    [JsonPropertyName(name: "COD_USUARIO_EXCLUSAO")]
    public Guid? CodUsuarioExclusao { get; set; }
}
