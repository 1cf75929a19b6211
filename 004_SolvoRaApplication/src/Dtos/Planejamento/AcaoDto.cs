/*
 * Input shape for an Acao record with nullable integer codes. When Newtonsoft.Json handles it,
 * FLG_EXECUTADO is read and written through BoolConverterUtilities.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Planejamento;

public class AcaoDto : BaseDto
{
    public int? COD_ACAO { get; set; }
    public int? COD_META { get; set; }
    public int? COD_TIPO_ACAO { get; set; }
    
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_EXECUTADO { get; set; }
}
