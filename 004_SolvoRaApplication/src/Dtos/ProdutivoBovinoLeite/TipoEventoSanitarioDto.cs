/*
 * Input and return shapes of a sanitary event type tied to a property; the return class maps
 * PascalCase properties to column-style JSON names and nests the Propriedade.
 */
using SolvoRa.Application.Dtos.Propriedade;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
public class TipoEventoSanitarioDto : BaseDto
{
    public Int32? COD_PROPRIEDADE { get; set; }
    public Int32? COD_TIPO_EVENTO_SANITARIO { get; set; }
    public String DSC_TIPO_EVENTO_SANITARIO { get; set; }
}

public class TipoEventoSanitarioReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_TIPO_EVENTO_SANITARIO")]
    public Int32? CodTipoEventoSanitario { get; set; }
    [JsonPropertyName("DSC_TIPO_EVENTO_SANITARIO")]
    public String DscTipoEventoSanitario { get; set; }
    /// <summary>
    /// Nullable here, unlike the Guid key in TanqueReturnDto, so COD_PROPRIEDADE may serialize as
    /// null.
    /// </summary>
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid? CodPropriedade { get; set; }
    [JsonPropertyName("PROPRIEDADE")]
    public PropriedadeReturnDto Propriedade { get; set; }
}
