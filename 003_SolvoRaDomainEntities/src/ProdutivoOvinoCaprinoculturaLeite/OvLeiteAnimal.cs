/*
 * Holds one animal's stored columns and derives display and herd values from them. Related records
 * use Guid keys, each with a [NotMapped] int twin that is never stored. Navigation properties and
 * child collections connect the animal to lookup rows and event records. Computed [NotMapped]
 * properties read those collections and DateTime.Now, so the collections must be loaded first and
 * results drift as time passes. Properties named DAT_ULTIMA_PESAGEM, VlrUltPesagem, VlrGmdAtual,
 * VlrUltGMD and PROPRIEDADE_NOME have setters only and are filled by callers.
 */
using SolvoRa.Domain.Entities.Propriedade;

using System.ComponentModel.DataAnnotations.Schema;


namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;

public class OvLeiteAnimal : EntityBase
{
    public int? CodOvLeiteAnimal { get; set; }
    public Guid? CodOvLeiteCategoriaAnimal { get; set; }
    [NotMapped]
    public int? CodOvLeiteCategoriaAnimalInt { get; set; }
    public string? NmAnimal { get; set; }
    public string? DscIdentificacao { get; set; }
    public DateTime? DatNascimento { get; set; }

    public DateTime? DatAquisicao { get; set; }

    public string? FlgSexo { get; set; }

    public bool FlgAnimalMorto { get; set; }

    public DateTime? DatMorte { get; set; }

    public bool FlgAnimalVendido { get; set; }

    public DateTime? DatVenda { get; set; }

    public bool FlgAnimalValorGenetico { get; set; }

    public decimal? VlrAnimal { get; set; }

    public Guid? CodOvLeiteLoteProducao { get; set; }
    [NotMapped]
    public int? CodOvLeiteLoteProducaoInt { get; set; }
    public Guid? CodOvLeiteRaca { get; set; }
    [NotMapped]
    public int? CodOvLeiteRacaInt { get; set; }
    public Guid? CodOvLeiteEspecie { get; set; }
    [NotMapped]
    public int? CodOvLeiteEspecieInt { get; set; }
    public Guid? CodOvLeiteParto { get; set; }
    [NotMapped]
    public int? CodOvLeitePartoInt { get; set; }
    /// <summary>
    /// Non-nullable, so every animal needs a usage type; its navigation below is declared non-null
    /// to match.
    /// </summary>
    public Guid CodOvLeiteTipoUso { get; set; }
    [NotMapped]
    public int CodOvLeiteTipoUsoInt { get; set; }
    public Guid? CodOvLeiteSituacaoCobertura { get; set; }
    [NotMapped]
    public int? CodOvLeiteSituacaoCoberturaInt { get; set; }
    public DateTime? DatUltimoParto { get; set; }
    public Guid? CodPropriedade { get; set; }
    [NotMapped]
    public int? CodPropriedadeInt { get; set; }
    public bool FlgAnimalAbate { get; set; }
    public decimal? VlrPesoNascimento { get; set; }
    public bool FlgNatimorto { get; set; }
    public int? NuVidaUtil { get; set; }

    [NotMapped]
    public bool disabled { get; set; }

    [NotMapped]
    private TimeSpan? IDADE_TIMESPAN => DateTime.Now - (this.DatNascimento != null ? new DateTime(DatNascimento.Value.Year, DatNascimento.Value.Month, DatNascimento.Value.Day) : null);

    [NotMapped]
    public double IDADE_ANOS => IDADE_TIMESPAN != null ? Math.Floor(Convert.ToDouble(IDADE_TIMESPAN?.TotalDays) / 360) : 0;

    [NotMapped]
    public double IDADE_MESES => IDADE_TIMESPAN != null ? Math.Ceiling(Convert.ToDouble(IDADE_TIMESPAN?.TotalDays) / 30) : 0;

    [NotMapped]
    public string IDADE_ANOS_MESES
    {
        get
        {
            string text = string.Empty;

            if (IDADE_ANOS > 0)
            {
                text = IDADE_ANOS.ToString() + " ano(s)/" + (IDADE_MESES - ((IDADE_ANOS) * 12)).ToString() + " mese(s)";
            }

            if (IDADE_ANOS == 0)
            {
                text = (IDADE_MESES - ((IDADE_ANOS) * 12)).ToString() + " mese(s)";
            }

            if (IDADE_MESES == 0)
            {
                text = IDADE_ANOS.ToString() + " ano(s)";
            }

            return text;
        }
    }

    [NotMapped]
    public int? DEL => DatUltimoParto != null ? (int)(System.DateTime.Now - (DateTime)DatUltimoParto).TotalDays : null;

    [NotMapped]
    public double IDADE_DIAS => IDADE_TIMESPAN != null ? ((TimeSpan)IDADE_TIMESPAN).TotalDays : 0;

    [NotMapped]
    public bool IS_FORNECEDOR_SEMEN
    {
        get
        {
            if (this.FlgSexo == "M")
            {
                return this.OvLeiteSemen.Any(w => w.DatExclusao == null);
            }

            return false;
        }
    }

    [NotMapped]
    public string NM_ANIMAL_OR_BRINCO
    {
        get
        {
            if (NmAnimal == "" || NmAnimal == null)
            {
                return DscIdentificacao + " (Número/Brinco)";
            }
            return NmAnimal;
        }
    }

    [NotMapped]
    public string TEXT
    {
        get
        {
            if (IS_FORNECEDOR_SEMEN)
            {
                return NmAnimal + " (sêmen)";
            }

            return NmAnimal;
        }
    }

    [NotMapped]
    public DateTime? DAT_ULTIMA_PESAGEM { get; set; }

    [NotMapped]
    public decimal? VlrUltPesagem { get; set; }

    [NotMapped]
    public DateTime? DAT_PREVISAO_SECAGEM
    {
        get
        {
            if (this.OvLeiteCoberturaCodFemeaNavigations == null || this.OvLeiteCoberturaCodFemeaNavigations.Count == 0)
            {
                return null;
            }

            DateTime? DAT_ULTIMA_COBERTURA = this.OvLeiteCoberturaCodFemeaNavigations
                .Where(w => w.DatExclusao == null)
                .OrderByDescending(o => o.DatCobertura)
                .FirstOrDefault()?.DatCobertura;

            if(DAT_ULTIMA_COBERTURA == null) { return null; }

            return ((DateTime)DAT_ULTIMA_COBERTURA).AddDays(145 + 80); //145 dias de periodo de gestacao + 80 dias de secagem

        }
    }

    [NotMapped]
    public decimal? VlrUltControleLeiteiro
    {
        get
        {
            var OvLeiteControleLeiteiro = OvLeiteControleLeiteiros
                .Where(w => w.DatExclusao == null)
                .OrderByDescending(o => o.DatOrdenha).FirstOrDefault();

            if(OvLeiteControleLeiteiro == null)
            {
                return null;
            }

            return (OvLeiteControleLeiteiro.Ordenha1??0) + (OvLeiteControleLeiteiro.Ordenha2??0) + (OvLeiteControleLeiteiro.Ordenha3??0);
        }
    }

    [NotMapped]
    public decimal? VlrGmdAtual { get; set; }

    [NotMapped]
    public decimal? VlrUltGMD { get; set; }

    public virtual OvLeiteCategoriaAnimal? CodOvLeiteCategoriaAnimalNavigation { get; set; }

    public virtual OvLeiteEspecie? CodOvLeiteEspecieNavigation { get; set; }

    public virtual OvLeiteLoteProducao? CodOvLeiteLoteProducaoNavigation { get; set; }

    public virtual OvLeiteParto? CodOvLeitePartoNavigation { get; set; }

    public virtual OvLeiteRaca? CodOvLeiteRacaNavigation { get; set; }

    public virtual OvLeiteSituacaoCobertura? CodOvLeiteSituacaoCoberturaNavigation { get; set; }

    public virtual OvLeiteTipoUso CodOvLeiteTipoUsoNavigation { get; set; } = null!;

    public virtual Propriedade.Propriedade? CodPropriedadeNavigation { get; set; }

    [NotMapped]
    public string? PROPRIEDADE_NOME { get; set; }

    /// <summary>
    /// Child collections start as empty lists, so the computed properties above can enumerate them
    /// before anything is loaded.
    /// </summary>
    public virtual ICollection<OvLeiteAnaliseLeite> OvLeiteAnaliseLeites { get; set; } = new List<OvLeiteAnaliseLeite>();

    public virtual ICollection<OvLeiteCmt> OvLeiteCmts { get; set; } = new List<OvLeiteCmt>();

    /// <summary>
    /// The three coverage collections match OvLeiteCobertura's CodFemeaDoadora, CodFemea and
    /// CodMacho keys. DAT_PREVISAO_SECAGEM reads only the CodFemea side.
    /// </summary>
    public virtual ICollection<OvLeiteCobertura> OvLeiteCoberturaCodFemeaDoadoraNavigations { get; set; } = new List<OvLeiteCobertura>();

    public virtual ICollection<OvLeiteCobertura> OvLeiteCoberturaCodFemeaNavigations { get; set; } = new List<OvLeiteCobertura>();

    public virtual ICollection<OvLeiteCobertura> OvLeiteCoberturaCodMachoNavigations { get; set; } = new List<OvLeiteCobertura>();

    public virtual ICollection<OvLeiteControleLeiteiro> OvLeiteControleLeiteiros { get; set; } = new List<OvLeiteControleLeiteiro>();

    public virtual ICollection<OvLeiteEventoSanitario> OvLeiteEventoSanitarios { get; set; } = new List<OvLeiteEventoSanitario>();

    public virtual ICollection<OvLeiteMovimentacaoAnimal> OvLeiteMovimentacaoAnimals { get; set; } = new List<OvLeiteMovimentacaoAnimal>();

    public virtual ICollection<OvLeiteParto> OvLeitePartos { get; set; } = new List<OvLeiteParto>();

    public virtual ICollection<OvLeitePesagem> OvLeitePesagems { get; set; } = new List<OvLeitePesagem>();

    public virtual ICollection<OvLeiteSecagem> OvLeiteSecagems { get; set; } = new List<OvLeiteSecagem>();

    public virtual ICollection<OvLeiteSemen> OvLeiteSemen { get; set; } = new List<OvLeiteSemen>();
}
