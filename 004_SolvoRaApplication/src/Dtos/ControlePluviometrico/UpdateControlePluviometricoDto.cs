/*
 * Update payload with no members of its own; it reuses the create payload's keys unchanged.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.ControlePluviometrico
{
    public class UpdateControlePluviometricoDto : CreateControlePluviometricoDto
    {
    }
}
