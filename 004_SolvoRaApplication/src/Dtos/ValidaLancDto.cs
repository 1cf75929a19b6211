/*
 * Result that holds one OK flag, serialized under the configured naming policy.
 */
#nullable disable

namespace SolvoRa.Application.Dtos;

public class ValidaLancDto
{
    public bool OK { get; set; }
}
