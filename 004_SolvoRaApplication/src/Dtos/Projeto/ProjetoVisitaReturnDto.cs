/*
 * Returns a project's row id, description and name under upper-case JSON keys.
 */
namespace SolvoRa.Application.Dtos.Projeto;

public class ProjetoVisitaReturnDto
{
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }
    
    [JsonPropertyName("DSC_PROJETO")]
    public string DscProjeto { get; set; }

    [JsonPropertyName("NM_PROJETO")]
    public string NmProjeto { get; set; }
}
