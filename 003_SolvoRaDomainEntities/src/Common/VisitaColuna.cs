using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.Common
{
    /// <summary>
    /// One value entered for a visit, by column and item. A number goes in NumValor and text goes
    /// in DscValor.
    /// </summary>
    public class VisitaColuna : EntityBase
    {
        public int? CodVisitaColuna { get; set; }
        public Guid CodVisita { get; set; }
        public Guid CodColuna { get; set; }
        public Guid CodItem { get; set; }
        public decimal? NumValor { get; set; }
        public bool? FlgAnaliseConsistencia { get; set; }
        public Guid? CodSituacaoVisita { get; set; }
        public int? NuItem { get; set; }
        public bool? FlgAtivo { get; set; }
        public Guid CodPropriedade { get; set; }
        public string DscValor { get; set; }
        /// <summary>
        /// The CodOri* ints hold the matching keys as integers alongside the Guid keys.
        /// </summary>
        public int? CodOriVisita { get; set; }
        public int? CodOriColuna { get; set; }
        public int? CodOriItem { get; set; }
        public int? CodOriPropriedade { get; set; }
        public int? CodOriSituacaoVisita { get; set; }
        public bool? FlgRetorno { get; set; }
        public bool? FlgExcecaoInconsistencia { get; set; }
        public bool? FlgRespostaInconsistencia { get; set; }
        public Guid? CodRateio { get; set; }
        public bool? FlgVerificado { get; set; }

        public Guid? RateioRowId { get; set; }
        /// <summary>
        /// Self-reference: a value can point to the value it came from.
        /// InverseCodVisitaColunaOriNavigation lists the values that point back to this one.
        /// </summary>
        public Guid? CodVisitaColunaOri { get; set; }

        public virtual Coluna CodColunaNavigation { get; set; }
        public virtual Item CodItemNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; }
        public virtual SituacaoVisita CodSituacaoVisitaNavigation { get; set; }
        public virtual VisitaColuna CodVisitaColunaOriNavigation { get; set; }
        public virtual Visita CodVisitaNavigation { get; set; }
        public virtual SolvoRa.Domain.Entities.TabelasRateio.Rateio RateioRow { get; set; }
        public virtual ICollection<VisitaColuna> InverseCodVisitaColunaOriNavigation { get; set; } = new List<VisitaColuna>();
        public virtual ICollection<SolvoRa.Domain.Entities.Olericultura.OleVndVisCol> OleVndVisCols { get; set; } = new List<SolvoRa.Domain.Entities.Olericultura.OleVndVisCol>();
        public virtual ICollection<VisitaObservacao> VisitaObservacaos { get; set; } = new List<VisitaObservacao>();
    }
}
