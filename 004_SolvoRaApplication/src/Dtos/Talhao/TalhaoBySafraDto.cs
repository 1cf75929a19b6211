/*
 * Empty data holder with no members, so it serializes to an empty JSON object.
 */
namespace SolvoRa.Application.Dtos.Talhao
{
    public class TalhaoBySafraDto
    {
    }
}
