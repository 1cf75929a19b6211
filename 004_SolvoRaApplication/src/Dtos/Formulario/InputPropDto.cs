/*
 * Input settings for a question, all held as strings or a string list, so numeric bounds such as
 * Min, Max and Step are not parsed here.
 */
namespace SolvoRa.Application.Dtos.Formulario;

public class InputPropDto
{
    public string? Min { get; set; }
    public string? Max { get; set; }
    public string? Step { get; set; }
    public string? Mask { get; set; }
    public string? LimitSize { get; set; }
    public List<string>? Accept { get; set; }
    public string? TrueLabel { get; set; }
    public string? FalseLabel { get; set; }
    public string? DateFormat { get; set; }
}
