/*
 * One labelled count per reference date; LABEL starts as an empty string rather than null.
 */
namespace SolvoRa.Application.Dtos.Visita;

public class QtdeLancamentoMesDto
{
    public DateTime DAT_REFERENCIA { get; set; }
    public int QTD { get; set; }
    public string LABEL { get; set; } = string.Empty;
}
