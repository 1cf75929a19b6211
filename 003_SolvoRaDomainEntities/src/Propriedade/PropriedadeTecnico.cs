/*
 * Record that ties a property to several Usuario rows (technician, supervisor, coordinator and
 * producer) plus an activity and a project. It also carries request, start and end dates and a
 * reason text. Each Guid key has an unmapped int twin. Four helper methods build display text from
 * the navigations and use null-conditional access, so they return text even when a relation was
 * not loaded.
 */
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Usuario;

using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Propriedade
{
    public class PropriedadeTecnico : EntityBase
    {
        public DateTime? DatInicio { get; set; }

        public DateTime? DatSolicitacao { get; set; }

        public DateTime? DatTermino { get; set; }

        /// <summary>
        /// All seven Guid keys are nullable, even though the matching navigations below are
        /// declared non-null.
        /// </summary>
        public Guid? CodAtividade { get; set; }

        public Guid? CodCoordenadorArea { get; set; }

        public Guid? CodProdutor { get; set; }

        public Guid? CodProjeto { get; set; }

        public Guid? CodPropriedade { get; set; }

        public Guid? CodUsuarioSupervisor { get; set; }

        public Guid? CodUsuarioTecnico { get; set; }

        public int? CodPropriedadeTecnico { get; set; }

        /// <summary>
        /// Held as free text rather than a Guid key, and it has no navigation.
        /// </summary>
        public string? CodTecnicoRezolve { get; set; }

        public string? DscMotivo { get; set; }

        /// <summary>
        /// Unmapped int twins. They are non-nullable, so each reads 0 when its Guid is null.
        /// </summary>
        [NotMapped]
        public int CodCoordenadorAreaInt { get; set; }
        [NotMapped]
        public int CodAtividadeInt { get; set; }
        [NotMapped]
        public int CodProdutorInt { get; set; }
        [NotMapped]
        public int CodPropriedadeInt { get; set; }
        [NotMapped]
        public int CodUsuarioSupervisorInt { get; set; }
        [NotMapped]
        public int CodUsuarioTecnicoInt { get; set; }
        [NotMapped]
        public int CodProjetoInt { get; set; }

        /// <summary>
        /// The null! initializer assigns null. These navigations stay null until loaded, which is
        /// why the helper methods below use ?.
        /// </summary>
        public virtual Atividade.Atividade CodAtividadeNavigation { get; set; } = null!;

        public virtual Usuario.Usuario CodCoordenadorAreaNavigation { get; set; } = null!;

        public virtual Usuario.Usuario CodProdutorNavigation { get; set; } = null!;

        public virtual Projeto CodProjetoNavigation { get; set; } = null!;

        public virtual Propriedade CodPropriedadeNavigation { get; set; } = null!;

        public virtual Usuario.Usuario CodUsuarioSupervisorNavigation { get; set; } = null!;

        public virtual Usuario.Usuario CodUsuarioTecnicoNavigation { get; set; } = null!;

        
        /// <summary>
        /// Joins the property name and the producer name with ", ". A missing navigation or name
        /// adds nothing, so with neither loaded the result is ", ", and with only the property
        /// loaded it is NmImovel + ", ".
        /// </summary>
        public virtual string GetDisplay() {
            return CodPropriedadeNavigation?.NmImovel + ", " + CodProdutorNavigation?.DscNome;
        }

        /// <summary>
        /// Returns the producer's PhoneNumber, or an empty string when the producer is not loaded
        /// or has no number.
        /// </summary>
        public virtual string GetPhoneNumber()
        {
            return CodProdutorNavigation?.PhoneNumber ?? "";
        }

        /// <summary>
        /// Walks from the property to its municipality; a null at either step gives an empty
        /// string.
        /// </summary>
        public virtual string GetNomMunicipio()
        {
            return CodPropriedadeNavigation?.CodMunicipioNavigation?.NomMunicipio ?? "";
        }

        /// <summary>
        /// Follows the same pattern through NumUFNavigation and returns "" when either link is
        /// missing.
        /// </summary>
        public virtual string GetSiglaUf()
        {
            return CodPropriedadeNavigation?.NumUFNavigation?.SiglaUf ?? "";
        }
    }
}
