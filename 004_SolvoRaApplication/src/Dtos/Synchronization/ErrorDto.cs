/*
 * Holds an error as two strings, Type and Text, with no checks on either.
 */
namespace SolvoRa.Application.Dtos.Synchronization;

public class ErrorDto
{
    public string Type { get; set; }
    public string Text { get; set; }
}
