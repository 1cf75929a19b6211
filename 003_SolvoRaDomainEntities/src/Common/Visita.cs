#nullable disable
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace SolvoRa.Domain.Entities.Common
{
    /// <summary>
    /// A technician's visit to a property. CodPropriedade is the only required foreign key, so a
    /// visit always belongs to a property while activity, project, technician and producer may be
    /// absent.
    /// </summary>
    public class Visita : EntityBase
    {
        public int? CodVisita { get; set; }
        public int? NumMesReferencia { get; set; }
        public int? NumAnoReferencia { get; set; }
        public DateTime? DatVisita { get; set; }
        public bool? FlgAnaliseConsistencia { get; set; }
        public bool? FlgAnaliseVisitas { get; set; }
        public Guid? CodAtividade { get; set; }
        public Guid CodPropriedade { get; set; }
        public Guid? CodProjeto { get; set; }
        public Guid? CodTecnico { get; set; }
        public Guid? CodProdutor { get; set; }
        public string CoVisitaRezolve { get; set; }
        public string CoStatusAprovacaoRezolve { get; set; }
        public bool? FlgImportado { get; set; }
        public DateTime? DatTerminoVisita { get; set; }
        public DateTime? DatReferencia { get; set; }
        public bool? FlgResgate { get; set; }
        public DateTime? DatFinalizacaoVisita { get; set; }
        public Guid? CodSituacaoRelVisita { get; set; }
        public Guid? CodSituacaoVisita { get; set; }
        public decimal? NumHorasConsultoria { get; set; }
        public decimal? NumKm { get; set; }
        public string DscTecnica { get; set; }
        public string DscGerencial { get; set; }
        public string Turno { get; set; }
        public string DscObservacao { get; set; }
        public DateTime? DatCheckin { get; set; }
        public DateTime? DatCheckout { get; set; }
        public decimal? NuLatCheckin { get; set; }
        public decimal? NuLngCheckin { get; set; }
        public decimal? NuLatCheckout { get; set; }
        public decimal? NuLngCheckout { get; set; }
        public int? NuOrdemVisita { get; set; }
        public short? FlgOrigem { get; set; }
        public bool? FlgColetaDados { get; set; }
        public bool? FlgRetorno { get; set; }
        public bool? FlgPrimeiraVisita { get; set; }

        /// <summary>
        /// The *Int properties are not mapped, so they are never stored or loaded by the data
        /// layer; they only carry values that the caller sets.
        /// </summary>
        [NotMapped]
        public int CodAtividadeInt { get; set; }
        [NotMapped]
        public int CodPropriedadeInt { get; set; }
        [NotMapped]
        public int CodProjetoInt { get; set; }
        [NotMapped]
        public int CodTecnicoInt { get; set; }
        [NotMapped]
        public int CodProdutorInt { get; set; }
        [NotMapped]
        public int CodSituacaoRelVisitaInt { get; set; }
        [NotMapped]
        public int CodSituacaoVisitaInt { get; set; }

        /// <summary>
        /// Splits the day at noon: 1 is before 12:00 and 2 is from 12:00 on. For example, 11:59
        /// gives 1 and 12:00 gives 2. With no DatVisita the hour is taken as 0, so the result is 1.
        /// </summary>
        [NotMapped]
        public int Periodo
        {
            get
            {
                int hour = 0;
                if (DatVisita.HasValue)
                {
                    hour = DatVisita.Value.Hour;
                }

                if (hour < 12) return 1;

                return 2;
            }
        }
        [NotMapped]
        public Guid? CodPropriedadeTecnico { get; set; }
        [NotMapped]
        public object VisitaPrincipal { get; set; }
        [NotMapped]
        public object VisitaRetorno { get; set; }
        [NotMapped]
        public bool IsLancamentos { get; set; }

        public virtual SolvoRa.Domain.Entities.Atividade.Atividade CodAtividadeNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Usuario.Usuario CodProdutorNavigation { get; set; }
        public virtual Projeto CodProjetoNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }
        public virtual SituacaoRelVisita CodSituacaoRelVisitaNavigation { get; set; }
        public virtual SituacaoVisita CodSituacaoVisitaNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Usuario.Usuario CodTecnicoNavigation { get; set; }
        /// <summary>
        /// Collections start as empty lists, so Any() and foreach work on a new instance without a
        /// null check.
        /// </summary>
        public virtual ICollection<SolvoRa.Domain.Entities.CentralMensagens.CmsVerificacaoDataquality> CmsVerificacaoDataqualities { get; set; } = new List<SolvoRa.Domain.Entities.CentralMensagens.CmsVerificacaoDataquality>();
        public virtual ICollection<SolvoRa.Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais> CorteValoresAnimais { get; set; } = new List<SolvoRa.Domain.Entities.ProdutivoBovinoCorte.CorteValoresAnimais>();
        public virtual ICollection<SolvoRa.Domain.Entities.TabelasRateio.Rateio> Rateios { get; set; } = new List<SolvoRa.Domain.Entities.TabelasRateio.Rateio>();

        public virtual ICollection<RelVisitaIndicador> RelVisitaIndicadors { get; set; } = new List<RelVisitaIndicador>();
        public virtual ICollection<RelVisitaRecomendacao> RelVisitaRecomendacaos { get; set; } = new List<RelVisitaRecomendacao>();
        public virtual ICollection<VisitaColuna> VisitaColunas { get; set; } = new List<VisitaColuna>();
        public virtual ICollection<SolvoRa.Domain.Entities.Apicultura.VisitaIndicadorApicultura> VisitaIndicadorApiculturas { get; set; } = new List<SolvoRa.Domain.Entities.Apicultura.VisitaIndicadorApicultura>();
        public virtual ICollection<VisitaObservacao> VisitaObservacaos { get; set; } = new List<VisitaObservacao>();

        /// <summary>
        /// A visit counts as checked in as soon as DatCheckin has any value. The coordinates are
        /// not consulted.
        /// </summary>
        public virtual bool GetIsCheckin()
        {
            return DatCheckin != null;
        }
        public virtual bool GetIsCheckout()
        {
            return DatCheckout != null;
        }
        /// <summary>
        /// True when at least one entered value is not soft-deleted, that is, its DatExclusao is
        /// empty. This reads VisitaColunas, so that collection has to be loaded or it looks empty.
        /// </summary>
        public virtual bool GetIsLancamentoVc()
        {
            return VisitaColunas.Any(x => !x.DatExclusao.HasValue);
        }
        /// <summary>
        /// Returns HTML that uses a line break. If either navigation is null, string concatenation
        /// treats it as empty, giving "&lt;br/&gt;" on its own when both are missing.
        /// </summary>
        public virtual string GetTitle()
        {
            return CodPropriedadeNavigation?.NmImovel + "<br/>" + CodProdutorNavigation?.DscNome;
        }

    }
}
