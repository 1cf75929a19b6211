/*
 * History counterpart of AcaoDto: the same codes and the same converted FLG_EXECUTADO flag, plus
 * COD_ACAO_HIS. Every code is nullable, so an unset value stays null.
 */
using SolvoRa.Domain.Utilities;
using Newtonsoft.Json;
using JsonConverter = Newtonsoft.Json.JsonConverterAttribute;

namespace SolvoRa.Application.Dtos.Planejamento;

public class AcaoHisDto : BaseDto
{
    public int? COD_ACAO_HIS { get; set; }
    public int? COD_META { get; set; }
    public int? COD_ACAO { get; set; }
    public int? COD_TIPO_ACAO { get; set; }
    
    [JsonConverter(typeof(BoolConverterUtilities))]
    public bool FLG_EXECUTADO { get; set; }
}
