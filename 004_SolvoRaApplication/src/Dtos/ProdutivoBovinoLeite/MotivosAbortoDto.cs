/*
 * Pairs an int COD_ABORTO with an int COD_MOTIVO under a nullable code of its own.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MotivosAbortoDto : BaseDto
{
    public int? COD_MOTIVO_ABORTO { get; set; }
    public int COD_ABORTO { get; set; } = default!;

    public int COD_MOTIVO { get; set; } = default!;
}
