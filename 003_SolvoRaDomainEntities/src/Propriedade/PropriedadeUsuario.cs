/*
 * Link between a Propriedade and a Usuario under a required Categoria, with an optional project
 * and function type. Contact fields for CPF, name, sex flag, phone and e-mail are stored on the
 * link row itself.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Usuario;

using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Propriedade
{
    public class PropriedadeUsuario : EntityBase
    {
        public System.Guid CodPropriedade { get; set; }

        public System.Guid CodUsuario { get; set; }

        public System.Guid CodCategoria { get; set; }

        /// <summary>
        /// Optional, matching the nullable CodProjetoNavigation and CodTipoFuncaoNavigation, while
        /// the other three keys are required.
        /// </summary>
        public Guid? CodProjeto{ get; set; }

        public Guid? CodTipoFuncao { get; set; }

        /// <summary>
        /// These contact fields belong to this row; nothing in this class copies them from the
        /// linked Usuario.
        /// </summary>
        public string? NumCpf { get; set; }

        public string? DscNome { get; set; }

        /// <summary>
        /// A nullable bool: true, false, or null when not given.
        /// </summary>
        public bool? FlgSexo { get; set; }

        public string? NumTelefone { get; set; }

        public string? DscEmail { get; set; }

        public int? CodPropriedadeUsuario { get; set; }

        /// <summary>
        /// Unmapped int twins of the five keys. All are non-nullable, so the project and function
        /// ones read 0 when their Guid is null.
        /// </summary>
        [NotMapped]
        public int CodPropriedadeInt {  get; set; }
        [NotMapped]
        public int CodUsuarioInt { get; set; }
        [NotMapped]
        public int CodCategoriaInt { get; set; }
        [NotMapped]
        public int CodProjetoInt { get; set; }
        [NotMapped]
        public int CodTipoFuncaoInt { get; set; }

        public virtual Categoria CodCategoriaNavigation { get; set; } = null!;

        public virtual Projeto? CodProjetoNavigation { get; set; }

        public virtual Propriedade CodPropriedadeNavigation { get; set; } = null!;

        public virtual TipoFuncao? CodTipoFuncaoNavigation { get; set; }

        public virtual Usuario.Usuario CodUsuarioNavigation { get; set; } = null!;
    }
}
