/*
 * Carries one link between a property and a technician: start, request and end dates, the project,
 * activity, coordinator, producer and supervisor involved, and a reason text. Most identifiers
 * come in pairs, an int member hidden from JSON and a Guid member that takes the public JSON name,
 * so clients see Guid keys. PropriedadeReturnDto reads DAT_TERMINO, DAT_SOLICITACAO,
 * COD_PROJETO_GUID, COD_ATIVIDADE_GUID and COD_USUARIO_TECNICO_GUID, together with the inherited
 * DatExclusao and RowId, to decide the active technician, the activity and the registration
 * status.
 */
using System.Security.Claims;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Entities.Common;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade;

public class PropriedadeTecnicoDto : BaseDto
{
    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DAT_INICIO { get; set; }
    
    [JsonPropertyName("DAT_SOLICITACAO")]
    public DateTime? DAT_SOLICITACAO { get; set; }
    
    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DAT_TERMINO { get; set; }
    
    /// <summary>
    /// The JSON name COD_USUARIO_TECNICO belongs to this Guid, not to the hidden int
    /// COD_USUARIO_TECNICO declared further down.
    /// </summary>
    [JsonPropertyName("COD_USUARIO_TECNICO")]
    public Guid? COD_USUARIO_TECNICO_GUID { get; set; }
    
    /// <summary>
    /// The _INT JSON names on hidden members never appear in output, because JsonIgnore excludes
    /// those members.
    /// </summary>
    [JsonIgnore]
    [JsonPropertyName("COD_ATIVIDADE_INT")]
    public int? COD_ATIVIDADE { get; set; }
    
    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? COD_ATIVIDADE_GUID { get; set; }
    
    [JsonIgnore]
    [JsonPropertyName("COD_COORDENADOR_AREA_INT")]
    public int? COD_COORDENADOR_AREA { get; set; }
    
    [JsonPropertyName("COD_COORDENADOR_AREA")]
    public Guid? COD_COORDENADOR_AREA_GUID { get; set; }
    
    [JsonIgnore]
    [JsonPropertyName("COD_PRODUTOR_INT")]
    public int? COD_PRODUTOR { get; set; }
    
    [JsonPropertyName("COD_PRODUTOR")]
    public Guid? COD_PRODUTOR_GUID { get; set; }
    
    [JsonIgnore]
    [JsonPropertyName("COD_PROJETO_INT")]
    public int? COD_PROJETO { get; set; }
    
    [JsonPropertyName("COD_PROJETO")]
    public Guid? COD_PROJETO_GUID { get; set; }
    
    [JsonIgnore]
    [JsonPropertyName("COD_PROPRIEDADE_INT")]
    public int? COD_PROPRIEDADE { get; set; }
    
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? COD_PROPRIEDADE_GUID { get; set; }

    /// <summary>
    /// Unlike the other int keys, this one is not hidden and is serialized as it is.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE_TECNICO")]
    public int? COD_PROPRIEDADE_TECNICO { get; set; }
    
    [JsonIgnore]
    [JsonPropertyName("COD_USUARIO_SUPERVISOR_INT")]
    public int? COD_USUARIO_SUPERVISOR { get; set; }
    
    [JsonPropertyName("COD_USUARIO_SUPERVISOR")]
    public Guid? COD_USUARIO_SUPERVISOR_GUID { get; set; }
    
    [JsonIgnore]
    [JsonPropertyName("COD_USUARIO_TECNICO_INT")]
    public int? COD_USUARIO_TECNICO { get; set; }
    
    [JsonPropertyName("COD_TECNICO_REZOLVE")]
    public string? COD_TECNICO_REZOLVE { get; set; }
    
    [JsonPropertyName("DSC_MOTIVO")]
    public string? DSC_MOTIVO { get; set; }
}
