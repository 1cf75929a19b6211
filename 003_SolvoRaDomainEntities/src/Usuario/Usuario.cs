/*
 * User entity combining personal data (name, CPF, email, phone, username) with account-security
 * columns such as failed-access count, lockout end, password hash, security stamp and two-factor
 * flag. Its collection navigations start as empty lists, so a new instance can be added to without
 * null checks, and an optional Usuario1 holds further personal details. UserClaim and UserLogin
 * each carry a User reference of this type.
 */
using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Endereco;
using SolvoRa.Domain.Entities.Initial;
using SolvoRa.Domain.Entities.Planejamento;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Entities._Ir;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Usuario;

public class Usuario : EntityBase
{
    /// <summary>
    /// Numeric user code kept alongside the inherited Guid RowId; Usuario1.CodUsuario is an int?
    /// and UsuarioCategoria.CodUsuario a Guid, so the same name has different types across these
    /// entities.
    /// </summary>
    public long CodUsuario { get; set; }

    public string? DscNome { get; set; }

    public string? NumCpf { get; set; }

    public int AccessFailedCount { get; set; }

    public string? Email { get; set; }

    public bool EmailConfirmed { get; set; }

    public bool LockoutEnabled { get; set; }

    public DateTime? LockoutEndDateUtc { get; set; }

    public string? PasswordHash { get; set; }

    public string? PhoneNumber { get; set; }

    public bool PhoneNumberConfirmed { get; set; }

    public string? SecurityStamp { get; set; }

    public bool TwoFactorEnabled { get; set; }

    public string? Username { get; set; }

    public string? Discriminator { get; set; }

    /// <summary>
    /// [NotMapped] keeps CodEscolaridade out of the stored columns; it is separate from the
    /// Escolaridades collection below.
    /// </summary>
    [NotMapped]
    public virtual Guid? CodEscolaridade { get; set; }

    public virtual ICollection<CmsDestinatario> CmsDestinatarios { get; set; } = new List<CmsDestinatario>();

    public virtual ICollection<CmsMensagem> CmsMensagems { get; set; } = new List<CmsMensagem>();

    public virtual ICollection<Empresa> Empresas { get; set; } = new List<Empresa>();

    public virtual ICollection<Endereco.Endereco> Enderecos { get; set; } = new List<Endereco.Endereco>();

    public virtual ICollection<Escolaridade> Escolaridades { get; set; } = new List<Escolaridade>();

    public virtual ICollection<IrObservacao> IrObservacaos { get; set; } = new List<IrObservacao>();

    public virtual ICollection<Ir> Irs { get; set; } = new List<Ir>();

    /// <summary>
    /// These two collections share the Planejamento element type, so the mapping configuration, not
    /// the type, decides which relation each holds; the same holds for the four PropriedadeTecnico
    /// and two Visita collections.
    /// </summary>
    public virtual ICollection<Planejamento.Planejamento> PlanejamentoCodProdutorNavigations { get; set; } = new List<Planejamento.Planejamento>();

    public virtual ICollection<Planejamento.Planejamento> PlanejamentoCodTecnicoNavigations { get; set; } = new List<Planejamento.Planejamento>();

    public virtual ICollection<PropriedadeTecnico> PropriedadeTecnicoCodCoordenadorAreaNavigations { get; set; } = new List<PropriedadeTecnico>();

    public virtual ICollection<PropriedadeTecnico> PropriedadeTecnicoCodProdutorNavigations { get; set; } = new List<PropriedadeTecnico>();

    public virtual ICollection<PropriedadeTecnico> PropriedadeTecnicoCodUsuarioSupervisorNavigations { get; set; } = new List<PropriedadeTecnico>();

    public virtual ICollection<PropriedadeTecnico> PropriedadeTecnicoCodUsuarioTecnicoNavigations { get; set; } = new List<PropriedadeTecnico>();

    public virtual ICollection<PropriedadeUsuario> PropriedadeUsuarios { get; set; } = new List<PropriedadeUsuario>();

    public virtual ICollection<RateioItemObservacao> RateioItemObservacaos { get; set; } = new List<RateioItemObservacao>();

    public virtual ICollection<Telefone> Telefones { get; set; } = new List<Telefone>();

    /// <summary>
    /// Collections of UserClaim and UserLogin, each of which carries a UserId Guid and a User
    /// reference of type Usuario.
    /// </summary>
    public virtual ICollection<UserClaim> UserClaims { get; set; } = new List<UserClaim>();

    public virtual ICollection<UserLogin> UserLogins { get; set; } = new List<UserLogin>();

    public virtual ICollection<VisitaObservacao> VisitaObservacaos { get; set; } = new List<VisitaObservacao>();

    public virtual ICollection<Visita> VisitumCodProdutorNavigations { get; set; } = new List<Visita>();

    public virtual ICollection<Visita> VisitumCodTecnicoNavigations { get; set; } = new List<Visita>();

    /// <summary>
    /// Despite its Cod prefix, CodCategoria holds a collection of Categoria objects rather than a
    /// key value.
    /// </summary>
    public virtual ICollection<Categoria> CodCategoria { get; set; } = new List<Categoria>();

    public virtual ICollection<Role> Roles { get; set; } = new List<Role>();

    /// <summary>
    /// Optional single extension record; Usuario1.UsuarioNavigation refers back to a Usuario.
    /// </summary>
    public virtual Usuario1? Usuario1Navigation { get; set; }
}
