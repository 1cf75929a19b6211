/*
 * Plain mutable holder for a code, a message and exception text.
 */
using System.Text.Json.Serialization;

namespace SolvoRa.WebAPI.Responses;

internal class ResponseBase
{
    public int? Code { get; set; }

    public string? Message { get; set; }

    public string? Exception { get; set; }
}
