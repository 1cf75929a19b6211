/*
 * Returns an active ingredient's code and name under upper-case JSON keys.
 */
namespace SolvoRa.Application.Dtos.Produtos;

public class PrincipioAtivoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_PRINCIPIO_ATIVO")]
    public int? CodPrincipioAtivo { get; set; }

    [JsonPropertyName("NM_PRINCIPIO_ATIVO")]
    public string NmPrincipioAtivo { get; set; }
}
