/*
 * Returns a property–technician link with each foreign key beside its optional loaded object:
 * property, supervisor, technician, project, coordinator, activity and producer. The members use
 * PascalCase names but serialize under the same upper-case JSON names as PropriedadeTecnicoDto, so
 * both shapes present matching keys for ids and dates. The nested Propriedade is a full
 * PropriedadeReturnDto, so serializing it also runs that type's computed getters over its own
 * collections.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Usuario;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Propriedade;

public class PropriedadeTecnicoReturnDto : BaseReturnDto
{
    /// <summary>
    /// The link key stays an int here, while every other reference uses a Guid.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE_TECNICO")]
    public int? CodPropriedadeTecnico { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? CodPropriedade { get; set; }

    /// <summary>
    /// May be null. CodPropriedade still carries the key on its own.
    /// </summary>
    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }

    [JsonPropertyName("COD_USUARIO_SUPERVISOR")]
    public Guid? CodUsuarioSupervisor { get; set; }

    [JsonPropertyName("USUARIO_SUPERVISOR")]
    public UsuarioReturnDto? UsuarioSupervisor { get; set; }

    [JsonPropertyName("COD_USUARIO_TECNICO")]
    public Guid? CodUsuarioTecnico { get; set; }

    [JsonPropertyName("USUARIO_TECNICO")]
    public UsuarioReturnDto? UsuarioTecnico { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public Guid? CodProjeto { get; set; }

    [JsonPropertyName("PROJETO")]
    public ProjetoReturnDto? Projeto { get; set; }

    [JsonPropertyName("DAT_INICIO")]
    public DateTime? DatInicio { get; set; }

    [JsonPropertyName("DAT_TERMINO")]
    public DateTime? DatTermino { get; set; }

    [JsonPropertyName("COD_TECNICO_REZOLVE")]
    public string? CodTecnicoRezolve { get; set; }

    [JsonPropertyName("COD_COORDENADOR_AREA")]
    public Guid? CodCoordenadorArea { get; set; }

    [JsonPropertyName("COORDENADOR_AREA")]
    public UsuarioReturnDto? CoordenadorArea { get; set; }

    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? CodAtividade { get; set; }

    [JsonPropertyName("ATIVIDADE")]
    public AtividadeReturnDto? Atividade { get; set; }

    [JsonPropertyName("COD_PRODUTOR")]
    public Guid? CodProdutor { get; set; }

    [JsonPropertyName("PRODUTOR")]
    public UsuarioReturnDto? Produtor { get; set; }

    [JsonPropertyName("DAT_SOLICITACAO")]
    public DateTime? DatSolicitacao { get; set; }

    [JsonPropertyName("DSC_MOTIVO")]
    public string? DscMotivo { get; set; }
}
