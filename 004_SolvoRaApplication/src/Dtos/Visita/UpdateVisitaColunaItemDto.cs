/*
 * Request payload for updating one item's monthly entry on a visit. It carries rateio rows to save
 * and to delete, nested detail entries of the same type, and a string-keyed map of column cells.
 * DAT_REFERENCIA is computed from the year and month rather than stored, so callers set those two
 * fields instead.
 */
using SolvoRa.Application.Dtos.Rateio;
using SolvoRa.Application.Requests;
using System.Text.Json.Serialization;

namespace SolvoRa.Application.Dtos.Visita;

public class UpdateVisitaColunaItemDto : RequestBase
{
    public DateTime DAT_REFERENCIA
    {
        get
        {
            // A zero in either part counts as not supplied, so today's date from BrasiliaTime.Now
            // is used; for example, a set year with month 0 gives today.
            if (NUM_ANO_REFERENCIA == 0 || NUM_MES_REFERENCIA == 0)
                return BrasiliaTime.Now.Date;

            // Otherwise this is the first day of that month; a month outside 1–12 makes the
            // DateTime constructor throw ArgumentOutOfRangeException.
            return new DateTime(NUM_ANO_REFERENCIA, NUM_MES_REFERENCIA, 1);
        }
    }

    public int NUM_ANO_REFERENCIA { get; set; }

    public int NUM_MES_REFERENCIA { get; set; }

    public Guid CD_SUBGRUPO { get; set; }

    public Guid COD_ITEM { get; set; }

    public int? COD_ORI_COLUNA { get; set; }

    public int? COD_ORI_ITEM { get; set; }

    public int? COD_ORI_PROPRIEDADE { get; set; }

    public int? COD_ORI_SITUACAO_VISITA { get; set; }

    public int? COD_ORI_VISITA { get; set; }

    public int? PRIORIDADE_ORDENACAO { get; set; }

    public Guid COD_PROPRIEDADE { get; set; }

    public Guid COD_VISITA { get; set; }

    public string LABEL_DETALHE { get; set; }

    public string NM_ITEM { get; set; }

    public Guid? COD_RATEIO { get; set; }
    public bool FLG_RATEIO { get; set; }
    public bool FLG_VIRTUAL { get; set; }
    public bool? FLG_OBSERVACAO_REFERENCIA { get; set; }
    public bool? FLG_RESGATE { get; set; }
    public bool? FLG_VERIFICADO { get; set; }
    public bool? TEM_RATEIO { get; set; }

    public ICollection<RateioItensDto> RATEIO_ITEMS_DELETE { get; set; }
    public ICollection<RateioItensDto> RATEIO_ITEMS_SAVE { get; set; }
    public ICollection<UpdateVisitaColunaItemDto> LANCAMENTO_DETALHE { get; set; }

    /// <summary>
    /// A public field rather than a property, so System.Text.Json skips it unless field
    /// serialization is enabled.
    /// </summary>
    public bool? isSaved = true;

    public IDictionary<string, Col1> COLUNAS { get; set; }

    public static readonly IDictionary<Guid, int> ITEM_PRIORIDADE_ORDENACAO = new Dictionary<Guid, int>
    {
        { Guid.Parse("B1EB7488-B6D8-44C6-ADFE-6AE2DEE3572D"), 0 }, // preço sintético
    };
}

public class Col1
{
    public Guid COD_COLUNA { get; set; }
    public Guid RowId { get; set; }
    public Guid? COD_TIPO_COLUNA { get; set; }
    public Guid? COD_VISITA_COLUNA_ORI { get; set; }
    /// <summary>
    /// Internal setters mean System.Text.Json does not set these three flags on deserialization by
    /// default, and only code in this assembly can change them.
    /// </summary>
    public bool FLG_ANALISE_CONSISTENCIA { get; internal set; }
    public bool FLG_EXCECAO_CONSISTENCIA { get; internal set; }
    public bool FLG_TEM_COMENTARIOS_NAO_LIDOS { get; set; }
    public bool? FLG_RESPOSTA_INCONSISTENCIA { get; internal set; }
    public object Value { get; set; }
    public string LABEL_DETALHE { get; set; }
}
