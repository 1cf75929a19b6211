/*
 * Describes one animal and is the hub that many entities in this namespace point back to. It
 * carries required Especie and TipoUso keys, optional keys for CategoriaAnimal, LoteProducao,
 * Parto, Propriedade, Raca and SituacaoCobertura, status flags, life-event dates and values. It
 * holds one child collection for each related record type, including three for the roles it can
 * take in a Cobertura.
 */
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using System;
using System.Collections.Generic;

namespace SolvoRa.Domain.Entities.ProdutivoBovinoLeite
{
    public class Animal : EntityBase
    {
        /// <summary>
        /// The status flags are separate from the matching dates such as DatMorte and DatVenda, and
        /// nothing in this class ties a flag to its date.
        /// </summary>
        public bool FlgAnimalAbate { get; set; }

        public bool FlgAnimalMorto { get; set; }

        public bool FlgAnimalValorGenetico { get; set; }

        public bool FlgAnimalVendido { get; set; }

        public bool FlgNatimorto { get; set; }

        public DateTime? DatAquisicao { get; set; }

        public DateTime? DatMorte { get; set; }

        public DateTime? DatNascimento { get; set; }

        public DateTime? DatUltimoParto { get; set; }

        public DateTime? DatVenda { get; set; }

        public decimal? VlrAnimal { get; set; }

        public decimal? VlrPesoNascimento { get; set; }

        public Guid CodEspecie { get; set; }

        public Guid CodTipoUso { get; set; }

        public Guid? CodCategoriaAnimal { get; set; }

        public Guid? CodLoteProducao { get; set; }

        public Guid? CodParto { get; set; }

        public Guid? CodPropriedade { get; set; }

        public Guid? CodRaca { get; set; }

        public Guid? CodSituacaoCobertura { get; set; }

        public int? CodAnimal { get; set; }

        public int? NuVidaUtil { get; set; }

        public string? DscIdentificacao { get; set; }

        /// <summary>
        /// FlgSexo is a plain string rather than a bool or enum, and no allowed values are checked
        /// here.
        /// </summary>
        public string FlgSexo { get; set; }

        public string NmAnimal { get; set; }

        /// <summary>
        /// Each Int property pairs with a Guid key above. NotMapped keeps them out of the database,
        /// so they hold only what the caller sets and are never filled on load.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int CodEspecieInt { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int CodTipoUsoInt { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? CodCategoriaAnimalInt { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? CodLoteProducaoInt { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? CodPartoInt { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? CodPropriedadeInt { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public int? CodRacaInt { get; set; }

        /// <summary>
        /// PROPRIEDADE_NOME, the two forecast dates, Disabled and DatPesagem are also unmapped, so
        /// they live in memory only and are never saved or read back.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string PROPRIEDADE_NOME { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime? DatPrevisaoSecagem { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime? DatPrevisaoParto { get; set; } 
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool Disabled { get; set; }

        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public DateTime? DatPesagem { get; set; }

        /// <summary>
        /// Every collection starts as an empty list, so items can be added to a new Animal without
        /// null checks.
        /// </summary>
        public virtual ICollection<AnaliseLeite> AnaliseLeites { get; set; } = new List<AnaliseLeite>();

        public virtual ICollection<Cmt> Cmts { get; set; } = new List<Cmt>();

        /// <summary>
        /// There are three Cobertura collections, one for each role. By name they pair with
        /// Cobertura's CodFemeaDoadoraNavigation, CodFemeaNavigation and CodMachoNavigation.
        /// </summary>
        public virtual ICollection<Cobertura> CoberturaCodFemeaDoadoraNavigations { get; set; } = new List<Cobertura>();

        public virtual ICollection<Cobertura> CoberturaCodFemeaNavigations { get; set; } = new List<Cobertura>();

        public virtual ICollection<Cobertura> CoberturaCodMachoNavigations { get; set; } = new List<Cobertura>();

        public virtual ICollection<ControleLeiteiro> ControleLeiteiros { get; set; } = new List<ControleLeiteiro>();

        public virtual ICollection<EventoSanitario> EventoSanitarios { get; set; } = new List<EventoSanitario>();

        public virtual ICollection<MovimentacaoAnimal> MovimentacaoAnimals { get; set; } = new List<MovimentacaoAnimal>();

        /// <summary>
        /// Partos is a collection separate from the single CodPartoNavigation, which is reached
        /// through CodParto.
        /// </summary>
        public virtual ICollection<Parto> Partos { get; set; } = new List<Parto>();

        public virtual ICollection<Pesagem> Pesagems { get; set; } = new List<Pesagem>();

        public virtual ICollection<Secagem> Secagems { get; set; } = new List<Secagem>();

        public virtual ICollection<Semen> Semen { get; set; } = new List<Semen>();

        public virtual CategoriaAnimal? CodCategoriaAnimalNavigation { get; set; }

        /// <summary>
        /// These navigations use null! because their keys are non-nullable Guids. They stay null in
        /// memory until loaded or assigned.
        /// </summary>
        public virtual Especie CodEspecieNavigation { get; set; } = null!;

        public virtual LoteProducao? CodLoteProducaoNavigation { get; set; }

        public virtual Parto? CodPartoNavigation { get; set; }

        public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

        public virtual Common.Raca? CodRacaNavigation { get; set; }

        public virtual SituacaoCobertura? CodSituacaoCoberturaNavigation { get; set; }

        public virtual TipoUso CodTipoUsoNavigation { get; set; } = null!;
    }
}
