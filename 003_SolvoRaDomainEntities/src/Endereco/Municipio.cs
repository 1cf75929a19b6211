/*
 * Models a municipality with an int code, an optional name and a Guid reference to its
 * UnidadeFederacao. It exposes that parent and the companies, properties and Usuario1 rows that
 * point to it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Endereco;

public class Municipio : EntityBase
{
    public int CodMunicipio { get; set; }
    public string? NomMunicipio { get; set; }
    public Guid NumUf { get; set; }
    
    /// <summary>
    /// Unmapped int counterpart of NumUf.
    /// </summary>
    [NotMapped]
    public int NumUFInt { get; set; }

    //Pai
    public virtual UnidadeFederacao NumUfNavigation { get; set; } = null!;

    //Filho
    public virtual ICollection<Common.Empresa> Empresas { get; set; } = new List<Common.Empresa>();

    //Filho
    public virtual ICollection<Propriedade.Propriedade> Propriedades { get; set; } = new List<Propriedade.Propriedade>();

    //Filho
    public virtual ICollection<Usuario.Usuario1> Usuario1s { get; set; } = new List<Usuario.Usuario1>();
}
