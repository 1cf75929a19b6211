/*
 * Address type with an int code, an optional description and the properties that use it.
 */
namespace SolvoRa.Domain.Entities.Endereco;

public class TipoEndereco : EntityBase
{
    public int CodTipoEndereco { get; set; }
    public string? DscTipoEndereco { get; set; }

    //Filho
    public virtual ICollection<Propriedade.Propriedade> Propriedades { get; set; } = new List<Propriedade.Propriedade>();
}
