/*
 * Label and value pair used as one entry in an Options list.
 */
namespace SolvoRa.Domain.Entities.Formulario;

public class Data : EntityBase
{
    public string Label { get; set; } = null!;
    public string Value { get; set; } = null!;

    public Data()
    {
    }
}
