/*
 * A code-and-name lookup in two shapes whose JSON names match; both names may be null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
public class TipoUsoDto : BaseDto
{
    public Int32? COD_TIPO_USO { get; set; }
    public String? DSC_NOME { get; set; }
}

public class TipoUsoReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_USO")]
    public Int32? CodTipoUso { get; set; }
    [JsonPropertyName("DSC_NOME")]
    public String? DscNome { get; set; }
}
