/*
 * Link row joining a COD_ABORTO to a COD_MOTIVO, with an optional own key and no JSON name
 * attributes.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMotivosAbortoDto : BaseDto
{
    public int? COD_MOTIVO_ABORTO { get; set; }
    
    public int COD_ABORTO { get; set; }
    
    public int COD_MOTIVO { get; set; }
}
