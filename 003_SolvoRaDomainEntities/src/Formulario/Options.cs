/*
 * Optional type plus an optional list of Data label-value pairs for a question.
 */
namespace SolvoRa.Domain.Entities.Formulario;

public class Options : EntityBase
{
    public string? Type { get; set; }
    public List<Data>? Data { get; set; }

    public Options()
    {
    }
}
