/*
 * Input and return shapes of a Semen record; the return class maps PascalCase properties to
 * column-style JSON names and nests the Animal under a Guid key.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class SemenDto : BaseDto
{
    public Int32? COD_SEMEN { get; set; }
    public Int32 COD_ANIMAL { get; set; }
    /// <summary>
    /// This is a Newtonsoft attribute, so the converter applies only when Newtonsoft.Json handles
    /// FLG_SEXADO; System.Text.Json ignores it.
    /// </summary>
    [Newtonsoft.Json.JsonConverter(typeof(BoolConverterUtilities))]
    public Boolean FLG_SEXADO { get; set; }
}

public class SemenReturnDto : BaseReturnDto
{
    [JsonPropertyName("COD_SEMEN")]
    public Int32? CodSemen { get; set; }
    [JsonPropertyName("COD_ANIMAL")]
    public Guid CodAnimal { get; set; }
    [JsonPropertyName("ANIMAL")]
    public AnimalReturnDto Animal { get; set; }
    [JsonPropertyName("FLG_SEXADO")]
    public Boolean FlgSexado { get; set; }
}
