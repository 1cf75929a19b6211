/*
 * Records one dated change in a lot's head count: births, acquisitions, deaths, sales, consumption
 * or donation, and transfers. It also holds average weight and age, plus optional links to a phase
 * and to a transfer. Each Guid key has a [NotMapped] int twin that is never read from or written
 * to the database. The report fields are unmapped too. NU_QTD_TOTAL works out a net count from the
 * stored quantities.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;

public partial class OvCorteAnimalMovimentacao : EntityBase
{
    public int? CodOvCorteAnimalMovimentacao { get; set; }

    public Guid CodOvCorteLote { get; set; }
    
    [NotMapped]
    public int CodOvCorteLoteInt { get; set; }

    public DateTime DatReferencia { get; set; }

    public int? NuQtdAnimaisAtual { get; set; }

    public string? Operacao { get; set; }

    public int? NuQtdNascimento { get; set; }

    public int? NuQtdAquisicao { get; set; }

    public decimal? NuPesoMedio { get; set; }

    public int? NuQtdMorte { get; set; }

    public int? NuQtdVenda { get; set; }

    public int? NuQtdConsumoDoacao { get; set; }

    public decimal? NuIdadeMedia { get; set; }

    public Guid? CodOvCorteFase { get; set; }
    
    [NotMapped]
    public int? CodOvCorteFaseInt { get; set; }

    public int? NuQtdTransferencia { get; set; }

    public Guid? CodTransferencia { get; set; }

    public int? NuQtdInicial { get; set; }

    public bool? FlgMigracaoDados { get; set; }
    
    public virtual OvCorteFase? CodCorteFaseNavigation { get; set; }

    public virtual OvCorteLote CodCorteLoteNavigation { get; set; } = null!;

    public virtual OvCorteTransferencia? CodTransferenciaNavigation { get; set; }
    
#region Relatório
    [NotMapped] public string? NM_CORTE_LOTE { get; set; }
    
    [NotMapped] public Guid COD_CORTE_ANIMAL_CATEGORIA { get; set; }
    
    [NotMapped] public string? NM_CORTE_ANIMAL_CATEGORIA { get; set; }
    
    [NotMapped] public bool? SEM_VISITA_CADASTRADA {get; set;}
#endregion

#region Calculos
    /// <summary>
    /// Computed afresh on each read and treats every null quantity as zero. It adds the initial,
    /// current, transferred, born and acquired counts, then subtracts deaths, sales and consumption
    /// or donation. Example: initial 10, births 3, deaths 1, sales 2 and all other fields null
    /// gives 10 + 3 - 1 - 2 = 10.
    /// </summary>
    [NotMapped] public int NU_QTD_TOTAL {get=>(NuQtdInicial.GetValueOrDefault()
                                               + NuQtdAnimaisAtual.GetValueOrDefault() 
                                               + NuQtdTransferencia.GetValueOrDefault()
                                               + NuQtdNascimento.GetValueOrDefault()
                                               + NuQtdAquisicao.GetValueOrDefault()
                                               - NuQtdMorte.GetValueOrDefault()
                                               - NuQtdVenda.GetValueOrDefault()
                                               - NuQtdConsumoDoacao.GetValueOrDefault());}
#endregion
    }
