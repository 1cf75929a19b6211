/*
 * Options of a question: a type string and its label and value entries.
 */
namespace SolvoRa.Application.Dtos.Formulario;

public class OptionsDto
{
    public string? Type { get; set; }
    public List<DataDto>? Data { get; set; }
}
