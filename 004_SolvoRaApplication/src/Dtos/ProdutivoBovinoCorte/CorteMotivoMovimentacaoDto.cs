/*
 * Carries a movement reason, described in text and linked to one movement type.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteMotivoMovimentacaoDto : BaseDto
{
    public int? COD_CORTE_MOTIVO_MOVIMENTACAO { get; set; }

    public int COD_CORTE_TIPO_MOVIMENTACAO { get; set; }
    public string DSC_MOTIVO { get; set; }
}
