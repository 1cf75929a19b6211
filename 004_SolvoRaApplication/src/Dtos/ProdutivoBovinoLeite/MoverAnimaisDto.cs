/*
 * Carries a RowId and the Guid list of animals it applies to.
 */
namespace SolvoRa.Application.Dtos.ProdutivoBovinoLeite;

public class MoverAnimaisDto
{
    public Guid RowId { get; set; }
    public ICollection<Guid> ANIMAIS { get; set; }
}
