/*
 * Polygon upload request on top of RequestBase, carrying property and area links, an uploaded
 * file, feature JSON text, and the area's type and size.
 */
#nullable disable

using Microsoft.AspNetCore.Http;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Requests.Fip;

public class FipPoligonoRequest : RequestBase
{
    [JsonPropertyName("COD_PROPRIEDADE")]
    public Guid CodPropriedade
    {
        get; set;
    }

    [JsonPropertyName("COD_FIP_AREA")]
    public Guid? CodFipArea
    {
        get; set;
    }

    public IFormFile Arquivo
    {
        get; set;
    }

    /// <summary>
    /// The internal setter means this is not bound from input and is filled only by code in this
    /// assembly.
    /// </summary>
    public string KmlFileData
    {
        get; internal set;
    }

    [JsonPropertyName("FEATURE_JSON")]
    public string FeatureJson
    {
        get; set;
    }

    [JsonPropertyName("TIPO_AREA")]
    public int TIPO_AREA
    {
        get; set;
    }

    [JsonPropertyName("NU_AREA")]
    public Decimal NuArea
    {
        get; set;
    }

    [JsonPropertyName("FIP_AREA")]
    public Guid? FIP_AREA
    {
        get; set;
    }
}
