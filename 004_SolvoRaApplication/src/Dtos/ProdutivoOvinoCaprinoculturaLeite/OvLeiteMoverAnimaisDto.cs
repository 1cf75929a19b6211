/*
 * Pairs a required RowId with an ANIMAIS Guid array that defaults to empty rather than null.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteMoverAnimaisDto
{
    public required Guid RowId { get; set; }
    public Guid[] ANIMAIS { get; set; } = Array.Empty<Guid>();
}
