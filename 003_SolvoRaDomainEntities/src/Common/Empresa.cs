/*
 * Holds company registration data: tax number, trade and legal names, activity code, address parts
 * and contact details. It also has optional links to a state, a municipality and a user. Every
 * column is nullable, so a record can be saved with only part of this data. The three navigations
 * are nullable to match their keys.
 */
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Usuario;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common;

public class Empresa : EntityBase
{
    public int CodEmpresa { get; set; }

    /// <summary>
    /// Kept as a string, so leading zeros and any formatting survive.
    /// </summary>
    public string? NumCnpj { get; set; }

    public string? DscNomeFantasia { get; set; }

    public string? DscRazaoSocial { get; set; }

    public int? CodCnae { get; set; }

    public string? DscNaturezaJuridica { get; set; }

    public string? DscSite { get; set; }

    public string? NumCep { get; set; }

    public string? DscEndereco { get; set; }

    public int? Numero { get; set; }

    public string? DscComplemento { get; set; }

    public string? DscBairro { get; set; }

    public Guid? CodUf { get; set; }

    public Guid? CodMunicipio { get; set; }

    public string? DscEmail { get; set; }

    public bool? FlgEmpresa { get; set; }

    public string? NumTelefoneEmpresa { get; set; }

    public Guid? CodUsuario { get; set; }

    /// <summary>
    /// These NotMapped ints stand beside CodUsuario, CodUf and CodMunicipio but are never
    /// persisted. They read 0 unless set.
    /// </summary>
    [NotMapped]
    public int CodUsuarioInt { get; set; }
    [NotMapped]
    public int NumUFInt { get; set; }
    [NotMapped]
    public int CodMunicipioInt { get; set; }

    public virtual Municipio? CodMunicipioNavigation { get; set; }

    public virtual UnidadeFederacao? CodUfNavigation { get; set; }

    public virtual Usuario.Usuario? CodUsuarioNavigation { get; set; }
}
