/*
 * Extra personal data for a Usuario: RG, issuing body, sex, birth date and place, parents' names,
 * phones and marital status, with a navigation back through UsuarioNavigation. Birth state, birth
 * municipality and marital status are stored as Guid codes, each with a navigation object.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Usuario;

public class Usuario1 : EntityBase
{
    public int? CodUsuario { get; set; }

    public string? DscToken { get; set; }

    public string? SiglaUf { get; set; }

    public string? NumRg { get; set; }

    public string? DscOrgaoEmissor { get; set; }

    public string? FlgSexo { get; set; }

    public DateTime? DatNascimento { get; set; }

    public string? DscNomeMae { get; set; }

    public string? DscNomePai { get; set; }

    public Guid? CodUfNascimento { get; set; }

    /// <summary>
    /// Each [NotMapped] int twin, like CodUfNascimentoInt, is set and read independently of its
    /// Guid code and is not stored.
    /// </summary>
    [NotMapped]
    public int? CodUfNascimentoInt { get; set; }

    public Guid? CodMunicipioNascimento { get; set; }

    [NotMapped]
    public int? CodMunicipioNascimentoInt { get; set; }

    public string? NumTelefone { get; set; }

    public string? NumCelular { get; set; }

    public Guid? CodEstadoCivil { get; set; }

    [NotMapped]
    public int? CodEstadoCivilInt { get; set; }

    public virtual EstadoCivil? CodEstadoCivilNavigation { get; set; }

    public virtual Municipio? CodMunicipioNascimentoNavigation { get; set; }

    public virtual UnidadeFederacao? CodUfNascimentoNavigation { get; set; }

    public virtual Usuario? UsuarioNavigation { get; set; }
}
