/*
 * Abortion record keyed to a coverage record by integer, with its date; property names serve as
 * JSON names.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteAbortoDto : BaseDto
{
    public int? COD_OV_LEITE_ABORTO { get; set; }
    public int COD_OV_LEITE_COBERTURA { get; set; }
    public DateTime DAT_ABORTO { get; set; }
}
