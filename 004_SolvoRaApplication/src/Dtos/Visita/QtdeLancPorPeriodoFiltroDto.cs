/*
 * Filter input carrying a number of periods and a start and end date.
 */
namespace SolvoRa.Application.Dtos.Visita;

public class QtdeLancPorPeriodoFiltroDto
{    
    public int NU_PERIODOS { get; set; }
    public DateTime DAT_INICIAL { get; set; }
    public DateTime DAT_FINAL { get; set; }
}
