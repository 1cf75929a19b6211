/*
 * Returns an IR record for System.Text.Json with Guid keys for activity, property, project,
 * technician and item, each next to an optional nested object.
 */
using System;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Ir;
using System.Text.Json.Serialization;
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Usuario;
using SolvoRa.Domain.Utilities;

namespace SolvoRa.Application.Dtos.Ir;

public class IrReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_IR")]
    public int? CodIr { get; set; }

    /// <summary>
    /// Activity, technician and item keys are nullable, while the property and project keys always
    /// carry a value.
    /// </summary>
    [JsonPropertyName("COD_ATIVIDADE")]
    public Guid? CodAtividade { get; set; }

    [JsonPropertyName("ATIVIDADE")]
    public AtividadeReturnDto? Atividade { get; set; }

    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }

    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto? Propriedade { get; set; }

    [JsonPropertyName("COD_PROJETO")]
    public Guid CodProjeto { get; set; }

    [JsonPropertyName("PROJETO")]
    public ProjetoReturnDto? Projeto { get; set; }

    [JsonPropertyName("COD_TECNICO")]
    public Guid? CodTecnico { get; set; }

    [JsonPropertyName("TECNICO")]
    public UsuarioReturnDto? Tecnico { get; set; }

    /// <summary>
    /// ITEM is written as null whenever no nested item is attached, whether or not COD_ITEM holds a
    /// key.
    /// </summary>
    [JsonPropertyName("COD_ITEM")]
    public Guid? CodItem { get; set; }

    [JsonPropertyName("ITEM")]
    public ItemReturnDto? Item { get; set; }

    [JsonPropertyName("FLG_ATIVO")]
    public bool? FlgAtivo { get; set; }

    /// <summary>
    /// These are non-nullable string declarations with no initialiser, so a new instance still
    /// holds null here until it is set.
    /// </summary>
    [JsonPropertyName("CO_VISITA_REZOLVE")]
    public string CoVisitaRezolve { get; set; }

    [JsonPropertyName("CO_STATUS_APROVACAO_REZOLVE")]
    public string CoStatusAprovacaoRezolve { get; set; }

    [JsonPropertyName("FLG_ANALISE_CONSISTENCIA")]
    public bool? FlgAnaliseConsistencia { get; set; }
}
