/*
 * Input shape for an area, read with Newtonsoft.Json. JsonConverter is aliased to Newtonsoft's
 * attribute, so the two flag properties pass through BoolConverterUtilities, while the other
 * properties bind by their upper-case names. Unlike the return DTOs, each code here is a nullable
 * int.
 */
using SolvoRa.Domain.Enumerators;
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Fip;

public class FipAreaDto : BaseDto
{
    public int? COD_AREA { get; set; }
    public int? COD_PROPRIEDADE { get; set; }
    public int? COD_CLASSIFICACAO { get; set; }
    public FipTipoAreaEnum COD_TIPO_AREA { get; set; }
    public string? NM_AREA { get; set; }
    public decimal NU_AREA { get; set; }
    public string? NM_ARQUIVO_ORIGINAL { get; set; }
    public string? NM_ARQUIVO_NORMALIZADO { get; set; }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_DOWNLOAD { get; set; }
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool? FLG_UPLOAD { get; set; }
}
