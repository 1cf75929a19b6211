/*
 * Builds the visit read models for a property: a year's visits grouped by calendar month, and the
 * column entries of one item as recorded on one visit or on every visit of the current year. The
 * public methods read from the injected repositories and map the entities into DTOs. For columns,
 * each recorded visit-column becomes a "current column" entry, possibly redirected to an
 * apportionment (rateio) destination column. The remaining columns of the item become "unused
 * column" entries. Both private helpers append into the shared response list, and the
 * unused-column helper reads what is already there to skip plain columns that are already current.
 */
using SolvoRa.Application.Dtos.Visita;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;

namespace SolvoRa.Application.Services;

public partial class VisitaService : IVisitaService
{
    /// <summary>
    /// Repositories injected through the constructor and assigned once there; none is reassigned
    /// afterwards.
    /// </summary>
    private readonly IItemRepository _itemRepository;
    private readonly IColunaRepository _colunaRepository;
    private readonly IRateioRepository _rateioRepository;
    private readonly IVisitaRepository _visitaRepository;
    private readonly IVisitaColunaRepository _visitaColunaRepository;
    private readonly IVisitaObservacaoRepository _visitaObservacaoRepository;
    private readonly ITipoPropiedadeRepository _tipoPropiedadeRepository;
    private readonly ILogVisitaRepository _logVisitaRepository;
    private readonly IPropriedadeRepository _propriedadeRepository;
    private readonly IPropriedadeTecnicoRepository _propriedadeTecnicoRepository;

    public VisitaService(
        IItemRepository itemRepository,
        IColunaRepository colunaRepository,
        IRateioRepository rateioRepository,
        IVisitaRepository visitaRepository,
        IVisitaColunaRepository visitaColunaRepository,
        IVisitaObservacaoRepository visitaObservacaoRepository,
        ITipoPropiedadeRepository tipoPropiedadeRepository,
        ILogVisitaRepository logVisitaRepository,
        IPropriedadeRepository propriedadeRepository,
        IPropriedadeTecnicoRepository propriedadeTecnicoRepository)
    {
        _itemRepository = itemRepository;
        _colunaRepository = colunaRepository;
        _rateioRepository = rateioRepository;
        _visitaRepository = visitaRepository;
        _visitaColunaRepository = visitaColunaRepository;
        _visitaObservacaoRepository = visitaObservacaoRepository;
        _tipoPropiedadeRepository = tipoPropiedadeRepository;
        _logVisitaRepository = logVisitaRepository;
        _propriedadeRepository = propriedadeRepository;
        _propriedadeTecnicoRepository = propriedadeTecnicoRepository;
    }

    public async Task<List<VisitaByMonthReturnDto>> GetByMonthYearPropriedadeCodAsync(Guid codPropriedade, int year)
    {
        // Only visits of the given year for this property are returned here, so every group below
        // gets the year from the parameter rather than from each visit.
        var visitasDomain = await _visitaRepository.GetVisitasByYearByProPriedadeAsync(year, codPropriedade);

        // Grouping is by month number (1 to 12) alone. Months without visits get no entry, and
        // groups keep the order in which their month first appears in the repository result.
        var response = visitasDomain
            .GroupBy(x => x.VisDataHora.Month)
            .Select(group => new VisitaByMonthReturnDto
            {
                Year = year,
                Month = group.Key,
                Visitas = group
                    .Select(visitaEntity => new VisitaReturnDto
                    {
                        Cod = visitaEntity.VisCod,
                        Type = visitaEntity.Tec.TecType,
                        Abr = visitaEntity.Tec.TecAbr,
                        Name = visitaEntity.Tec.TecName,
                        User = visitaEntity.Vis_Tec_Cod.ToString(),
                        DataHora = visitaEntity.VisDataHora,
                        DataHoraFormatada = GetDateTimeFormatAsync(visitaEntity.VisDataHora)
                    })
                    .ToList()
            }).ToList();

        return response;
    }

    public async Task<List<VisitaColunaItemDto>> GetVisitaColunaItemCompletAsync(Guid codPropriedade, Guid? codVisita, Guid codItem)
    {
        // Filled only when no specific visit is requested; it then holds the codes of every visit
        // this year for the property.
        var vsId = new List<Guid>();
        if (codVisita == null)
        {
            var pro = await _propriedadeRepository.FindAsync(codPropriedade);
            if (pro == null)
            {
                // Without a specific visit the property must exist, otherwise the call fails here
                // before any column work is done.
                throw new NotFoundException("Propriedade não encontrada");
            }
            // The year comes from the local clock, so without a visit code only the current year's
            // visits are considered.
            var visitas = await _visitaRepository.GetVisitasByYearByProPriedadeAsync(DateTime.Now.Year, pro.ProCod);
            if (visitas != null)
            {
                var visitasIds = visitas.Select(x => x.VisCod).ToList();
                if (visitasIds != null && visitasIds.Any())
                {
                    vsId.AddRange(visitasIds.ToList());
                }
            }
        }

        // The technician record is loaded once and handed to every current-column entry.
        var proptec = await _propriedadeTecnicoRepository.ObterVisitaAtualTecnico(codPropriedade);

        var response = new List<VisitaColunaItemDto>();

        var allColunas = await _colunaRepository.GetColunasByItemCodOrderedAsync(codItem);

        var visitaColunas = new List<VisitaColuna>();

        if (codVisita != null)
        {
            // A specific visit takes priority; otherwise the year's visits are used. If there are
            // none, visitaColunas stays empty and only the final pass below adds entries.
            visitaColunas = await _visitaColunaRepository.GetVisitasColunaByVisita(codVisita.Value);
        }
        else
        {
            if (vsId != null && vsId.Any())
            {
                visitaColunas = await _visitaColunaRepository.GetVisitasColunaByVisitas(vsId);

            }
        }

        // The visit code may be null here, matching the year-wide case.
        var visitaObservacoes = await _visitaObservacaoRepository.GetByPropriedadeItemAsync(codPropriedade, codVisita, codItem);

        foreach (var visitaColuna in visitaColunas)
        {
            // Computed before AdicionaColunaAtual runs, which may rewrite Vis_Col_Cod, so the
            // exclusion uses the originally recorded column.
            var colunasNotUsed = allColunas.Where(c => c.ColCod != visitaColuna.Vis_Col_Cod).ToList();
            if (visitaObservacoes != null)
            {
                // The observation is matched on the recorded column code; it is null when no
                // observation exists for that column.
                visitaColuna.Observacao = visitaObservacoes.FirstOrDefault(x => x.Vis_Col_Cod == visitaColuna.Vis_Col_Cod)?.VisObs;
            }

            //pega a coluna atual
            var coluna = allColunas.FirstOrDefault(x => x.ColCod == visitaColuna.Vis_Col_Cod);
            if (coluna != null)
            {
                await AdicionaColunaAtual(response, proptec, coluna, visitaColuna);
            }

            foreach (var colunaOp in colunasNotUsed)
            {
                await AdicionaColunaNaoUtilizada(response, codItem, colunaOp);
            }
        }

        // Runs over every column regardless of visits. Example: with plain columns A and B and one
        // visit-column on A, A is skipped here because it is already a current entry, while B is
        // added again after the in-loop addition.
        foreach (var colunaOp in allColunas)
        {
            await AdicionaColunaNaoUtilizada(response, codItem, colunaOp);
        }

        return response;
    }

	/// <summary>
	/// When the column has a rateio configuration and a matching rateio exists, the entry points at
	/// the rateio's column. Otherwise it keeps the recorded column.
	/// </summary>
	private async Task AdicionaColunaAtual(List<VisitaColunaItemDto> response, PropriedadeTecnico? proptec, Coluna coluna, VisitaColuna visitaColuna)
	{
		VisitaColunaItemDto? visitaColunaItem = new VisitaColunaItemDto();

		if (coluna.ColColunaRateio != null)
		{
            // The property type is read through the visit's navigation properties, so Vis and Pro
            // must be loaded on the visit-column.
            var tipoPropriedade = await _tipoPropiedadeRepository.GetByPropriedade(visitaColuna.Vis.Pro.ProCod);

			var rateio = await _rateioRepository.GetUniqueRateioAsync(coluna.ColCod, tipoPropriedade!.TprCod, coluna.ColColunaRateio.CriaTabelaRateio.CriTabCod);

			if (rateio != null)
			{
				// This overwrites the entity's column code in place, so later reads of
				// visitaColuna in the caller see the rateio column. CodItem still holds the
				// original column code.
				visitaColuna.Vis_Col_Cod = rateio.Rat_Col_Cod;

				visitaColunaItem.ColunaAtual = new VisitaColunaAtualDto
				{
					Cod = visitaColuna.Vis_Col_Cod,
					Num = visitaColuna.Col_Num,
					CodItem = coluna.ColCod,
					ColunaName = coluna.ColName,
					ColumnMax = coluna.ColMax,
					ColunaRateioValue = visitaColuna.ColunaRateioValue,
					Descri = visitaColuna.Col_Descri,
				};
			}
		}

		// Covers both the non-rateio case and a rateio configuration with no matching rateio.
		if (visitaColunaItem.ColunaAtual == null)
		{
			visitaColunaItem.ColunaAtual = new VisitaColunaAtualDto
			{
				Cod = visitaColuna.Vis_Col_Cod,
				Num = visitaColuna.Col_Num,
				CodItem = coluna.ColCod,
				ColunaName = coluna.ColName,
				ColumnMax = coluna.ColMax,
				ColunaRateioValue = visitaColuna.ColunaRateioValue,
				Descri = visitaColuna.Col_Descri
			};
		}

		response.Add(visitaColunaItem);
	}

	/// <summary>
	/// Appends at most one entry holding one column, and only when that column qualifies.
	/// </summary>
	private async Task AdicionaColunaNaoUtilizada(List<VisitaColunaItemDto> response, Guid codItem, Coluna colunaOp)
	{
		VisitaColunaItemDto? visitaColunaItem = new VisitaColunaItemDto();

        if (colunaOp.ColColunaRateio != null)
        {
            //PEGA O RATEIO E VE SE OCORREU UM RATEIO
            var rateio = await _rateioRepository.GetByRateioColunaOrigem(colunaOp.ColCod);

            if (rateio != null)
            {
                visitaColunaItem.ColunasNaoUtilizadas.Add(new ColunaDto
                {
                    Cod = rateio.Rat_Col_Cod,
                    CodItem = rateio.Rat_Col_Cod,
                    ItemCod = codItem,
                    ColunaName = $"{rateio.ColunaDestino!.ColName} (Rateio)",
                    ColumnMax = rateio.ColunaDestino.ColMax,
                    ColunaRateioIsActive = colunaOp.ColColunaRateio != null,
                });
            }
        }
        else if (!response.Any(x => x.ColunaAtual?.Cod == colunaOp.ColCod))
        {
            visitaColunaItem.ColunasNaoUtilizadas.Add(new ColunaDto
            {
                Cod = colunaOp.ColCod,
                CodItem = colunaOp.ColCod,
                ItemCod = codItem,
                ColunaName = colunaOp.ColName,
                ColumnMax = colunaOp.ColMax,
                ColunaRateioIsActive = colunaOp.ColColunaRateio != null,
            });
        }

        if (visitaColunaItem.ColunasNaoUtilizadas.Any())
        {
            response.Add(visitaColunaItem);
        }
    }

	/// <summary>
	/// The method is synchronous despite its name. In .NET custom formats, "/" and ":" are replaced
	/// by the current culture's separators. HH is 24-hour, so 9:05 pm renders as 21:05.
	/// </summary>
	private static string GetDateTimeFormatAsync(DateTime data) => data.ToString("dd/MM/yyyy HH:mm");
}
