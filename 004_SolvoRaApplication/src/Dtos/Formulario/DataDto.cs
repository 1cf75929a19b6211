/*
 * A label and value pair, used as one entry of OptionsDto.Data.
 */
namespace SolvoRa.Application.Dtos.Formulario;

public class DataDto
{
    public string? Label { get; set; }
    public string? Value { get; set; }
}
