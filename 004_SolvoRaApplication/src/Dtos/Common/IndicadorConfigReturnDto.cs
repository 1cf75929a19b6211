/*
 * Result form of an IndicadorConfig: a DSC_VARIAVEL text tied to an Indicador and an Atividade,
 * plus paired _IN and _NOT references to a Grupo, a SubGrupo and an Item. Each reference appears
 * as a nullable Guid code next to its nested result object, so the code and the object can be set
 * independently. Nothing here checks that they agree.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Common
{
    public class IndicadorConfigReturnDto : BaseReturnDto
    {
        [JsonPropertyName("COD_INDICADOR_CONFIG")]  public int? CodIndicadorConfig { get; set; }
        [JsonPropertyName("DSC_VARIAVEL")]  public string? DscVariavel { get; set; }
        [JsonPropertyName("COD_INDICADOR")]  public Guid? CodIndicador { get; set; }
        [JsonPropertyName("INDICADOR")]  public IndicadorReturnDto Indicador { get; set; }
        [JsonPropertyName("COD_ATIVIDADE")]  public Guid? CodAtividade { get; set; }
        [JsonPropertyName("ATIVIDADE")]  public AtividadeReturnDto Atividade { get; set; }
        /// <summary>
        /// All six _IN and _NOT slots are nullable, so an entry may set none of them, or both slots
        /// of one pair at once; no rule here forbids either.
        /// </summary>
        [JsonPropertyName("COD_GRUPO_IN")]  public Guid? CodGrupoIn { get; set; }
        [JsonPropertyName("GRUPO_IN")]  public GrupoReturnDto GrupoIn { get; set; }
        [JsonPropertyName("COD_GRUPO_NOT")]  public Guid? CodGrupoNot { get; set; }
        [JsonPropertyName("GRUPO_NOT")]  public GrupoReturnDto GrupoNot { get; set; }
        [JsonPropertyName("COD_SUBGRUPO_IN")]  public Guid? CodSubgrupoIn { get; set; }
        [JsonPropertyName("SUBGRUPO_IN")]  public SubGrupoReturnDto SubgrupoIn { get; set; }
        [JsonPropertyName("COD_SUBGRUPO_NOT")]  public Guid? CodSubgrupoNot { get; set; }
        [JsonPropertyName("SUBGRUPO_NOT")]  public SubGrupoReturnDto SubgrupoNot { get; set; }
        [JsonPropertyName("COD_ITEM_IN")]  public Guid? CodItemIn { get; set; }
        [JsonPropertyName("ITEM_IN")]  public ItemReturnDto ItemIn { get; set; }
        [JsonPropertyName("COD_ITEM_NOT")]  public Guid? CodItemNot { get; set; }
        [JsonPropertyName("ITEM_NOT")]  public ItemReturnDto ItemNot { get; set; }
    }
}
