/*
 * Lookup entry with an optional int key and an NM_TIPO_MOVIMENTACAO name, with no JSON name
 * attributes.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteTipoMovimentacaoDto : BaseDto
{
    public int? COD_OV_LEITE_TIPO_MOVIMENTACAO { get; set; }
    public string? NM_TIPO_MOVIMENTACAO { get; set; }
}
