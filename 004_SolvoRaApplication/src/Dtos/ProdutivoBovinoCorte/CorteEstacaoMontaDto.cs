/*
 * Carries a named breeding season for a property. Its start and end dates are optional, so either
 * end can be left open.
 */
using System.ComponentModel.DataAnnotations;

namespace SolvoRa.Application.Dtos.ProdutivoBovinoCorte;

public class CorteEstacaoMontaDto : BaseDto
{
    public int? COD_CORTE_ESTACAO_MONTA { get; set; }

    public int COD_PROPRIEDADE { get; set; }
    public DateTime? DAT_INICIO { get; set; }
    public DateTime? DAT_TERMINO { get; set; }
    public string NM_ESTACAO_MONTA { get; set; }
}
