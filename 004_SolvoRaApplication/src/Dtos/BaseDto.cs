/*
 * Defines the shared record identity and audit fields that most entity DTOs inherit: creation,
 * change, deletion and sync dates, plus the user code for each. Each property carries both a
 * Newtonsoft name and a System.Text.Json name with the same text, so either serializer reads and
 * writes the same upper-case keys.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos;

public abstract class BaseDto
{
    [JsonProperty(propertyName: "RowId")]
    [JsonPropertyName(name: "RowId")]
    public virtual Guid RowId { get; set; }

    [JsonProperty(propertyName: "DAT_INCLUSAO")]
    [JsonPropertyName(name: "DAT_INCLUSAO")]
    public virtual DateTime? DatInclusao { get; set; }

    [JsonProperty(propertyName: "DAT_ALTERACAO")]
    [JsonPropertyName(name: "DAT_ALTERACAO")]
    public virtual DateTime? DatAlteracao { get; set; }
    
    [JsonProperty(propertyName: "DAT_EXCLUSAO")]
    [JsonPropertyName(name: "DAT_EXCLUSAO")]
    public virtual DateTime? DatExclusao { get; set; }
    
    [JsonProperty(propertyName: "DAT_SINCRONIZACAO")]
    [JsonPropertyName(name: "DAT_SINCRONIZACAO")]
    public virtual DateTime? DatSincronizacao { get; set; }

    [JsonProperty(propertyName: "COD_USUARIO_INCLUSAO")]
    [JsonPropertyName(name: "COD_USUARIO_INCLUSAO")]
    public virtual Guid? CodUsuarioInclusao { get; set; }

    [JsonProperty(propertyName: "COD_USUARIO_ALTERACAO")]
    [JsonPropertyName(name: "COD_USUARIO_ALTERACAO")]
    public virtual Guid? CodUsuarioAlteracao { get; set; }

    [JsonProperty(propertyName: "COD_USUARIO_EXCLUSAO")]
    [JsonPropertyName(name: "COD_USUARIO_EXCLUSAO")]
    public virtual Guid? CodUsuarioExclusao { get; set; }
}

/// <summary>
/// Carries only the RowId. Newtonsoft has no attribute here, but it falls back to the property
/// name, which is the same text.
/// </summary>
public abstract class BaseReturnDto
{
    [JsonPropertyName(name: "RowId")]
    public Guid RowId { get; set; }
}
