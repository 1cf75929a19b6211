/*
 * Lookup entry with an optional int key and a DSC_NOME text.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteTipoUsoDto : BaseDto
{
    public int? COD_OV_LEITE_TIPO_USO { get; set; }
    public string? DSC_NOME { get; set; }
}
