/*
 * Stores one area of a Propriedade, tied to one FipClassificacao and one FipTipoAreaEnum, with a
 * name and a decimal size. Each link is held as a Guid, and its int companion is marked NotMapped,
 * so it lives only in memory and is never persisted. The strategy, activity, polygon, polygon
 * history, recommendation and RateioItem collections all start as empty lists, so they can be
 * iterated without a null check.
 */
using System.ComponentModel.DataAnnotations.Schema;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Domain.Enumerators;

namespace SolvoRa.Domain.Entities.Fip;

public class FipArea : EntityBase
{
    public Nullable<int> CodFipArea { get; set; }
    public Guid CodPropriedade { get; set; }
    public Guid CodFipClassificacao { get; set; }
    public FipTipoAreaEnum CodTipoArea { get; set; }
    public string NmArea { get; set; } = null!;
    public decimal NuArea { get; set; }
    public string? NmArquivoOriginal { get; set; }
    public string? NmArquivoNormalizado { get; set; }
    public Nullable<bool> FlgDownload { get; set; }
    public Nullable<bool> FlgUpload { get; set; }

    [NotMapped]
    public int CodPropriedadeInt { get; set; }

    [NotMapped]
    public int CodFipClassificacaoInt { get; set; }

    /// <summary>
    /// Required navigations are set to null! only to satisfy nullable analysis, so they stay null
    /// until assigned or loaded.
    /// </summary>
    public virtual FipClassificacao CodClassificacaoNavigation { get; set; } = null!;
    public virtual SolvoRa.Domain.Entities.Propriedade.Propriedade CodPropriedadeNavigation { get; set; } = null!;
    public virtual ICollection<FipAreaEstrategia> FipAreaEstrategia { get; set; } = new List<FipAreaEstrategia>();
    public virtual ICollection<FipAtividadeRealizada> FipAtividadeRealizada { get; set; } = new List<FipAtividadeRealizada>();
    public virtual ICollection<FipHisPoligono> FipHisPoligonos { get; set; } = new List<FipHisPoligono>();
    public virtual ICollection<FipPoligono> FipPoligonos { get; set; } = new List<FipPoligono>();
    public virtual ICollection<FipRecomendacao> FipRecomendacaos { get; set; } = new List<FipRecomendacao>();
    public virtual ICollection<RateioItem> RateioItems { get; set; } = new List<RateioItem>();

    public FipArea()
    {
    }
}
