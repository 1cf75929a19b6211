/*
 * Returns only a project's row id and name.
 */
namespace SolvoRa.Application.Dtos.Projeto;

public class ProjetoProdutorReturnDto
{
    [JsonPropertyName("RowId")]
    public Guid RowId { get; set; }
    
    [JsonPropertyName("NM_PROJETO")]
    public string NmProjeto { get; set; }
}
