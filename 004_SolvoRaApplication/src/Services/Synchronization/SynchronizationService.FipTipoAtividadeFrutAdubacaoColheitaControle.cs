/*
 * Imports five batches of synchronized records into the local database as upserts keyed by RowId:
 * activity types, soil fertilization and correction, harvest production, rainfall control and pest
 * control. Each method publishes the current item name to every hub client, maps the incoming DTO
 * list to entities with Mapster, and stamps each entity with the shared _dataSyncronization. It
 * turns integer codes from the source into local RowIds of related rows, then overwrites the
 * existing row or adds a new one, saving once per batch. Finally it adds the incoming count to the
 * per-item and overall counters and pushes both progress messages again.
 */
using SolvoRa.Application.Dtos.Synchronization;
using SolvoRa.Application.Hubs;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.Fip;
using SolvoRa.Domain.Entities.Fruticultura;
using SolvoRa.Domain.Entities.Produtos;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using Mapster;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.SignalR;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System.IO.Compression;

namespace SolvoRa.Application.Services.Synchronization;

internal partial class SynchronizationService : ISynchronizationService
{
	/// <summary>
	/// Upserts activity types; qtd is a nullable count, null when either the result or its
	/// FIP_TIPO_ATIVIDADE list is null.
	/// </summary>
	private async Task FipTipoAtividade(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
		InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
	{
		//FIP_TIPO_ATIVIDADE
		var qtd = resultSynchronization?.FIP_TIPO_ATIVIDADE?.Count;
		// nameof gives the plain property name, which is both the label sent to clients and the
		// dictionary key read when the counters are updated below.
		infoProgressSync.ItemSinc = nameof(resultSynchronization.FIP_TIPO_ATIVIDADE);
		// The first push happens before any database work, so clients see which item is in
		// progress even if it is empty.
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

		// A lifted comparison: a null count compares false, just like zero, so a missing or empty
		// list skips the database but still reaches the progress updates.
		if (qtd > 0)
		{
			var entities = resultSynchronization?.FIP_TIPO_ATIVIDADE?.Adapt<ICollection<FipTipoAtividade>>();
			if (entities is not null)
			{
				foreach (var entity in entities)
				{
					// Stamped here so that inserted rows carry the sync time; the update path sets
					// it again on the stored row.
					entity.DatSincronizacao = _dataSyncronization;
					// Looks up the stored copy by RowId without tracking. Pending adds from
					// earlier iterations are not saved yet, so two items with the same RowId in
					// one batch both take the insert path.
					var _entity = await _fipTipoAtividadeRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.RowId == entity.RowId);

					// Translates the source's integer classification code into the local RowId.
					// When no match exists, CodFipClassificacao keeps whatever Mapster copied from
					// the DTO.
					var fipClassificacao = await _fipClassificacaoRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.CodFipClassificacao == entity.CodFipClassificacaoInt);

					if (fipClassificacao is not null)
					{
						entity.CodFipClassificacao = fipClassificacao.RowId;
					}

					if (_entity is not null)
					{
						// Only the fields listed here are copied onto the stored row; any other
						// column keeps its stored value.
						_entity.CodFipTipoAtividade = entity!.CodFipTipoAtividade;
						_entity.CodFipClassificacao = entity!.CodFipClassificacao;
						_entity.NmTipoAtividade = entity!.NmTipoAtividade;

						_entity.DatSincronizacao = _dataSyncronization;
						_entity.DatExclusao = entity!.DatExclusao;
						_entity.DatAlteracao = entity!.DatAlteracao;
						// Update on the untracked instance attaches it and marks every property
						// modified, so the whole row is written on save.
						_fipTipoAtividadeRepository.Context.Update(_entity);
					}
					else
					{
						// New rows keep the RowId from the source, so a later sync finds them by
						// RowId and updates them instead of inserting again.
						await _fipTipoAtividadeRepository.Context.AddAsync(entity);
					}
				}

				// A single SaveChangesAsync commits all updates and inserts of the batch together.
				await _fipTipoAtividadeRepository.Context.SaveChangesAsync();
			}
		}
		
		// Counts what was received, not what was written. For example, a list of 3 adds 3 to both
		// counters, while a null list adds 0.
		infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
		infoProgressSync.QtdItensSinc += qtd ?? 0;
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
		// The second pair of pushes sends the updated overall progress and the per-item
		// dictionary.
		await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
	}

	/// <summary>
	/// Same upsert flow for soil fertilization and correction records, with two foreign codes to
	/// resolve.
	/// </summary>
	private async Task FrutAdubacaoCorrecaoSolo(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
		InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
	{
		//FRUT_ADUBACAO_CORRECAO_SOLO
		var qtd = resultSynchronization?.FRUT_ADUBACAO_CORRECAO_SOLO?.Count;
		infoProgressSync.ItemSinc = nameof(resultSynchronization.FRUT_ADUBACAO_CORRECAO_SOLO);
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

		if (qtd > 0)
		{
			var entities = resultSynchronization?.FRUT_ADUBACAO_CORRECAO_SOLO?.Adapt<ICollection<FrutAdubacaoCorrecaoSolo>>();
			if (entities is not null)
			{
				foreach (var entity in entities)
				{
					entity.DatSincronizacao = _dataSyncronization;
					var _entity = await _frutAdubacaoCorrecaoSoloRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.RowId == entity.RowId);

					// Resolves the plot by its integer code; if no plot matches, CodTalhao stays
					// as mapped from the DTO.
					var talhao = await _talhaoRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);

					if (talhao is not null)
					{
						entity.CodTalhao = talhao.RowId;
					}

					// Resolves the fertilization operation the same way, independently of whether
					// the plot was found.
					var frutOperacaoAdubacao = await _frutOperacaoAdubacaoRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.CodFrutOperacaoAdubacao == entity.CodFrutOperacaoAdubacaoInt);

					if (frutOperacaoAdubacao is not null)
					{
						entity.CodFrutOperacaoAdubacao = frutOperacaoAdubacao.RowId;
					}

					if (_entity is not null)
					{
						// The resolved foreign keys are copied together with the measured values
						// and the source's own code.
						_entity.CodFrutOperacaoAdubacao = entity!.CodFrutOperacaoAdubacao;
						_entity.CodTalhao = entity!.CodTalhao;
						_entity.DatInicio = entity!.DatInicio;
						_entity.DatTermino = entity!.DatTermino;
						_entity.NuQuantidade = entity!.NuQuantidade;
						_entity.NuHoras = entity!.NuHoras;
						_entity.DscFormulacao = entity!.DscFormulacao;
						_entity.CodFrutAdubacaoCorrecaoSolo = entity!.CodFrutAdubacaoCorrecaoSolo;

						_entity.DatSincronizacao = _dataSyncronization;
						_entity.DatExclusao = entity!.DatExclusao;
						_entity.DatAlteracao = entity!.DatAlteracao;
						_frutAdubacaoCorrecaoSoloRepository.Context.Update(_entity);
					}
					else
					{
						await _frutAdubacaoCorrecaoSoloRepository.Context.AddAsync(entity);
					}
				}

				// Saved once after the loop, so a failure here leaves none of this batch's changes
				// committed.
				await _frutAdubacaoCorrecaoSoloRepository.Context.SaveChangesAsync();
			}
		}
		
		// Adds the received count; with qtd null both counters grow by 0.
		infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
		infoProgressSync.QtdItensSinc += qtd ?? 0;
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
		await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
	}

	/// <summary>
	/// Upserts harvest production records; only the plot code needs translating to a local RowId.
	/// </summary>
	private async Task FrutColheitaProducao(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
		InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
	{
		//FRUT_COLHEITA_PRODUCAO
		var qtd = resultSynchronization?.FRUT_COLHEITA_PRODUCAO?.Count;
		infoProgressSync.ItemSinc = nameof(resultSynchronization.FRUT_COLHEITA_PRODUCAO);
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

		if (qtd > 0)
		{
			var entities = resultSynchronization?.FRUT_COLHEITA_PRODUCAO?.Adapt<ICollection<FrutColheitaProducao>>();
			if (entities is not null)
			{
				foreach (var entity in entities)
				{
					entity.DatSincronizacao = _dataSyncronization;
					var _entity = await _frutColheitaProducaoRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.RowId == entity.RowId);

					// An unmatched plot code leaves CodTalhao as mapped, and the row is still
					// saved.
					var talhao = await _talhaoRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);

					if (talhao is not null)
					{
						entity.CodTalhao = talhao.RowId;
					}

					if (_entity is not null)
					{
						// Copies the harvested area, hour type, labor quantities and harvested
						// quantity onto the stored row.
						_entity.CodTalhao = entity!.CodTalhao;
						_entity.DatInicio = entity!.DatInicio;
						_entity.DatTermino = entity!.DatTermino;
						_entity.NuAreaColhida = entity!.NuAreaColhida;
						_entity.TipoHora = entity!.TipoHora;
						_entity.NuQtdMdof = entity!.NuQtdMdof;
						_entity.NuQtdMdoc = entity!.NuQtdMdoc;
						_entity.NuQtdColhida = entity!.NuQtdColhida;
						_entity.CodFrutColheitaProducao = entity!.CodFrutColheitaProducao;

						_entity.DatSincronizacao = _dataSyncronization;
						_entity.DatExclusao = entity!.DatExclusao;
						_entity.DatAlteracao = entity!.DatAlteracao;
						_frutColheitaProducaoRepository.Context.Update(_entity);
					}
					else
					{
						await _frutColheitaProducaoRepository.Context.AddAsync(entity);
					}
				}

				// One save for the whole harvest batch.
				await _frutColheitaProducaoRepository.Context.SaveChangesAsync();
			}
		}
		
		// Progress counts use the received list size, so an empty or missing list adds 0.
		infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
		infoProgressSync.QtdItensSinc += qtd ?? 0;
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
		await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
	}

	/// <summary>
	/// Upserts rainfall control records, resolving the property rather than a plot.
	/// </summary>
	private async Task FrutControlePluviometrico(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
		InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
	{
		//FRUT_CONTROLE_PLUVIOMETRICO
		var qtd = resultSynchronization?.FRUT_CONTROLE_PLUVIOMETRICO?.Count;
		infoProgressSync.ItemSinc = nameof(resultSynchronization.FRUT_CONTROLE_PLUVIOMETRICO);
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

		if (qtd > 0)
		{
			var entities = resultSynchronization?.FRUT_CONTROLE_PLUVIOMETRICO?.Adapt<ICollection<FrutControlePluviometrico>>();
			if (entities is not null)
			{
				foreach (var entity in entities)
				{
					entity.DatSincronizacao = _dataSyncronization;
					var _entity = await _frutControlePluviometricoRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.RowId == entity.RowId);

					// Matches the property by its integer code and, when found, replaces
					// CodPropriedade with its RowId.
					var propriedade = await _propriedadeRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.CodPropriedade == entity.CodPropriedadeInt);

					if (propriedade is not null)
					{
						entity.CodPropriedade = propriedade.RowId;
					}

					if (_entity is not null)
					{
						// Only property, volume, control date and the source code are overwritten,
						// plus the three date fields below.
						_entity.CodPropriedade = entity!.CodPropriedade;
						_entity.Volume = entity!.Volume;
						_entity.DatControle = entity!.DatControle;
						_entity.CodFrutControlePluviometrico = entity!.CodFrutControlePluviometrico;

						_entity.DatSincronizacao = _dataSyncronization;
						_entity.DatExclusao = entity!.DatExclusao;
						_entity.DatAlteracao = entity!.DatAlteracao;
						_frutControlePluviometricoRepository.Context.Update(_entity);
					}
					else
					{
						await _frutControlePluviometricoRepository.Context.AddAsync(entity);
					}
				}

				// Commits the rainfall batch in one call.
				await _frutControlePluviometricoRepository.Context.SaveChangesAsync();
			}
		}
		
		// Adds the received count to the dictionary entry named after FRUT_CONTROLE_PLUVIOMETRICO
		// and to the overall total.
		infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
		infoProgressSync.QtdItensSinc += qtd ?? 0;
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
		await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
	}

	/// <summary>
	/// Upserts pest control records, resolving three foreign codes: plot, product and pest.
	/// </summary>
	private async Task FrutControlePraga(ResultSynchronizationDto resultSynchronization, InfoProgressSync infoProgressSync,
		InfoSynchronizationDictionary infoSynchronizationDictionary, StreamWriter twLog)
	{
		//FRUT_CONTROLE_PRAGA
		var qtd = resultSynchronization?.FRUT_CONTROLE_PRAGA?.Count;
		infoProgressSync.ItemSinc = nameof(resultSynchronization.FRUT_CONTROLE_PRAGA);
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);

		if (qtd > 0)
		{
			var entities = resultSynchronization?.FRUT_CONTROLE_PRAGA?.Adapt<ICollection<FrutControlePraga>>();
			if (entities is not null)
			{
				foreach (var entity in entities)
				{
					entity.DatSincronizacao = _dataSyncronization;
					var _entity = await _frutControlePragaRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.RowId == entity.RowId);

					// Each lookup is an independent no-tracking query per item, so a batch of n
					// items issues 4n reads before saving.
					var talhao = await _talhaoRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.CodTalhao == entity.CodTalhaoInt);

					if (talhao is not null)
					{
						entity.CodTalhao = talhao.RowId;
					}

					// Product code is translated only when a matching product exists; otherwise
					// the mapped value stays.
					var produto = await _produtoRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.CodProduto == entity.CodProdutoInt);

					if (produto is not null)
					{
						entity.CodProduto = produto.RowId;
					}

					// Pest code is translated the same way.
					var frutPraga = await _frutPragaRepository.Entity
						.AsNoTracking()
						.FirstOrDefaultAsync(x => x.CodFrutPraga == entity.CodFrutPragaInt);

					if (frutPraga is not null)
					{
						entity.CodFrutPraga = frutPraga.RowId;
					}

					if (_entity is not null)
					{
						// The resolved keys, dates, hours, control type, dosage and notes replace
						// the stored values.
						_entity.CodProduto = entity!.CodProduto;
						_entity.CodTalhao = entity!.CodTalhao;
						_entity.CodFrutPraga = entity!.CodFrutPraga;
						_entity.DatInicio = entity!.DatInicio;
						_entity.DatTermino = entity!.DatTermino;
						_entity.NuHoras = entity!.NuHoras;
						_entity.FrutTipoControle = entity!.FrutTipoControle;
						_entity.NuDosagem = entity!.NuDosagem;
						_entity.DscObservacao = entity!.DscObservacao;
						_entity.CodFrutControlePraga = entity!.CodFrutControlePraga;

						_entity.DatSincronizacao = _dataSyncronization;
						_entity.DatExclusao = entity!.DatExclusao;
						_entity.DatAlteracao = entity!.DatAlteracao;
						_frutControlePragaRepository.Context.Update(_entity);
					}
					else
					{
						await _frutControlePragaRepository.Context.AddAsync(entity);
					}
				}

				// All pest control changes are committed together here.
				await _frutControlePragaRepository.Context.SaveChangesAsync();
			}
		}
		
		// Adds the received count (0 when the list is null) to both counters before the final two
		// pushes.
		infoSynchronizationDictionary[infoProgressSync.ItemSinc].Importados.QuantidadeProcessada += qtd ?? 0;
		infoProgressSync.QtdItensSinc += qtd ?? 0;
		await _hubContext.Clients.All.GetProgressSync(infoProgressSync);
		await _hubContext.Clients.All.GetProgressItensSync(infoSynchronizationDictionary);
	}
}
