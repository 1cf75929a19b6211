/*
 * A nullable int code and the NM_TIPO_MOVIMENTACAO name, both bound by property name.
 */
namespace SolvoRa.Application.Dtos.Tipo;

public class TipoMovimentacaoTalhaoDto : BaseDto
{
    #region Propriedades

    public int? COD_TIPO_MOVIMENTACAO_TALHAO { get; set; }

    public string NM_TIPO_MOVIMENTACAO { get; set; }

    #endregion
}
