/*
 * Input and return shapes of a Tanque record; the return class maps PascalCase properties to the
 * column-style JSON names and adds the nested Propriedade.
 */
using SolvoRa.Application.Dtos.Propriedade;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class TanqueDto : BaseDto
{
    public Int32? COD_TANQUE { get; set; }
    public String NM_TANQUE { get; set; }
    public decimal CAPACIDADE_MAXIMA { get; set; }
    public Int32? COD_PROPRIEDADE { get; set; }
}

public class TanqueReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TANQUE")]
    public Int32? CodTanque { get; set; }
    [JsonPropertyName("NM_TANQUE")]
    public String NmTanque { get; set; }
    [JsonPropertyName("CAPACIDADE_MAXIMA")]
    public decimal CapacidadeMaxima { get; set; }
    /// <summary>
    /// The property key is a Guid here but a nullable Int32 in TanqueDto, so the same JSON name
    /// carries different types in the two shapes.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade { get; set; }
    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto Propriedade { get; set; }

}
