/*
 * Phone record keyed by ints, with an optional nested TipoTelefoneDto and no JSON attributes.
 */
using SolvoRa.Application.Dtos.Tipo;

namespace SolvoRa.Application.Dtos.Common;

public class TelefoneDto:BaseDto
{
    public int COD_TELEFONE { get; set; }

    public int? COD_USUARIO { get; set; }

    public string DSC_TELEFONE { get; set; }

    public int? COD_TIPO_TELEFONE { get; set; }

    public virtual TipoTelefoneDto TIPO_TELEFONE { get; set; }
}
