/*
 * Lookup entry with an optional int key and a DSC_NOME text, with no JSON name attributes.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteTipoOperacaoMovimentacaoDto : BaseDto
{
    public int? COD_OV_LEITE_TIPO_OPERACAO_MOVIMENTACAO { get; set; }
    public string? DSC_NOME { get; set; }
}
