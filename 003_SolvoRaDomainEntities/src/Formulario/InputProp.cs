/*
 * Input settings for a question: min, max, step, mask, size limit, accepted types, boolean labels
 * and date format. Every one is optional and held as text.
 */
namespace SolvoRa.Domain.Entities.Formulario;

public class InputProp : EntityBase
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

    public InputProp()
    {
    }
}
