/*
 * Totals row for the IR report that repeats four RelIrDto figures. JUROS_SOB_CAPITAL is NotMapped
 * and defaults to zero, while the other three are nullable.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Application.Dtos.Relatorios;

public class RelIrTotaisDto
{
    [NotMapped]
    public decimal JUROS_SOB_CAPITAL { get; set; } = 0;

    [Description("Valor Atividade")]
    public decimal? VALOR_ATIVIDADE { get; set; } = null;

    [Description("Capital Médio")]
    public decimal? CAPITAL_MEDIO { get; set; } = null;

    [Description("Depreciação Anual")]
    public decimal? DEPRECIACAO_ANUAL { get; set; } = null;

}
