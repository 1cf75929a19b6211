/*
 * Pairs a commercialisation product's code with its description; the description starts empty
 * rather than null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Pisicultura;

public class PisciProdutoComercializacaoDto : BaseDto
{
    [JsonPropertyName("COD_PROD_COMERCIALIZACAO")]
    public int COD_PROD_COMERCIALIZACAO { get; set; }

    [JsonPropertyName("DSC_PROD_COMERCIALIZACAO")]
    public string DSC_PROD_COMERCIALIZACAO { get; set; } = string.Empty;
}
