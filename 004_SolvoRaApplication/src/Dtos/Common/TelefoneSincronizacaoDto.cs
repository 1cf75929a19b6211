/*
 * Same int-keyed phone fields as TelefoneDto, without the nested phone type.
 */
namespace SolvoRa.Application.Dtos.Common;

public class TelefoneSincronizacaoDto : BaseDto
{
    public int COD_TELEFONE { get; set; }

    public int? COD_USUARIO { get; set; }

    public string DSC_TELEFONE { get; set; }

    public int? COD_TIPO_TELEFONE { get; set; }
}
