/*
 * Models a federative unit with an int code and an optional abbreviation, name and region. It
 * exposes the companies, municipalities, properties and Usuario1 rows that reference it;
 * Municipio.NumUfNavigation points back here.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;

namespace SolvoRa.Domain.Entities.Endereco;

public class UnidadeFederacao : EntityBase
{
    public int CodUF { get; set; }
    public string? SiglaUf { get; set; }
    public string? Nome { get; set; }
    public string? Regiao { get; set; }

    //Filho
    public virtual ICollection<Empresa> Empresas { get; set; } = new List<Empresa>();

    //Filho
    public virtual ICollection<Municipio> Municipios { get; set; } = new List<Municipio>();

    //Filho
    public virtual ICollection<Propriedade.Propriedade> Propriedades { get; set; } = new List<Propriedade.Propriedade>();

    //Filho
    public virtual ICollection<Usuario1> Usuario1s { get; set; } = new List<Usuario1>();
}
