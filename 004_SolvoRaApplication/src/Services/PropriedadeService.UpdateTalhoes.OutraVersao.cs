/*
 * Brings a property's plots and their crop links in line with a list of plot DTOs. UpdateTalhoes
 * copies each DTO into an intermediate ArcadeTalhao, then looks the plot up by RowId. A plot that
 * is found is overwritten with the DTO fields, the given activity and audit data. A plot that is
 * not found is inserted with a new RowId and saved at once. For every plot,
 * AtualizarCulturasTalhao then updates matching crop rows, adds new ones and physically deletes
 * stored rows absent from the list. Each method opens its own transaction and rolls it back in its
 * catch block.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Talhao;
using SolvoRa.Domain.Entities.Usuario;
using System.Linq;
using SolvoRa.Domain.Entities.Endereco;
using Mapster;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos.Cultura;
using SolvoRa.Domain.Entities.Atividade;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using System;

namespace SolvoRa.Application.Services
{
	public partial class PropriedadeService : IPropriedadeService
	{
        /// <summary>
        /// The atividade id is written to every plot, whether updated or inserted, and userId is
        /// passed on to the crop reconciliation.
        /// </summary>
        public async Task UpdateTalhoes(List<TalhaoReturnDto> talhoesDto, Guid userId, Guid atividade)
        {
            #region Em teste Cadastro da area
            using var transaction = await _talhaoCulturaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // The ToList calls fix the copies before the loop. Each crop entry keeps only its
                // plot code, crop code, activation dates and planted area. Example: two DTOs with
                // 3 and 0 crops give two entries holding 3 and 0 crop links.
                var arcadeTalhao = talhoesDto.Select(t => new ArcadeTalhao
                {
                    Nome = t.NmImovel,
                    DataCadastro = t.DatInclusao,
                    CodArcade = t.CodArcade,
                    TalhaoId = t.RowId,
                    AreaTalhao = t.NuArea,
                    PropriedadeId = t.CodPropriedade,
                    CulturasTalhao = t.TalhaoCulturas.Select(tc => new TalhaoCultura
                    {
                        CodTalhao = tc.CodTalhao,
                        CodCultura = tc.CodCultura,
                        DatAtivacao = tc.DatAtivacao,
                        DatInativacao = tc.DatInativacao,
                        NuAreaPlantada = tc.NuAreaPlantada
                    }).ToList()
                }).ToList();
                foreach (var talhaoDto in arcadeTalhao)
                {
                    // A DTO whose RowId matches no stored plot takes the insert branch below.
                    var talhao = await _propriedadeAtividadeRepository.Context.Set<Talhao>()
                        .FirstOrDefaultAsync(p => p.RowId == talhaoDto.TalhaoId);

                    if (talhao != null)
                    {
                        talhao.NmImovel = talhaoDto.Nome;
                        // On update the inclusion date is also replaced with the DTO value, not
                        // just the changeable fields.
                        talhao.DatInclusao = talhaoDto.DataCadastro;
                        talhao.NuArea = talhaoDto.AreaTalhao;
                        talhao.CodArcade = talhaoDto.CodArcade;
                        talhao.CodAtividade = atividade;
                        talhao.CodUsuarioAlteracao = userId;
                        talhao.DatAlteracao = BrasiliaTime.Now;

                        // Remover culturas que não estão presentes na lista do DTO
                        await AtualizarCulturasTalhao(talhao, talhaoDto.CulturasTalhao, userId);
                    }
                    else
                    {
                        // Adicionar Talhao Init
                        talhao = new Talhao
                        {
                            RowId = Guid.NewGuid(),
                            NmImovel = talhaoDto.Nome,
                            DatInclusao = talhaoDto.DataCadastro,
                            NuArea = talhaoDto.AreaTalhao,
                            CodArcade = talhaoDto.CodArcade,
                            CodPropriedade = talhaoDto.PropriedadeId,
                            CodAtividade = atividade
                        };
                        // New plots are stored without geometry.
                        talhao.Geom = null; // Mapear os dados de acordo com a necessidade
                        _talhaoCulturaRepository.Context.Entry(talhao).State = EntityState.Added;
                        _talhaoCulturaRepository.Context.Add(talhao);
                        // The save happens here, before the crops are processed, so the new plot
                        // row already exists when crop rows refer to it through CodTalhao.
                        await _talhaoCulturaRepository.Context.SaveChangesAsync();
                        // Only the intermediate object receives the generated id. The caller's DTO
                        // list keeps its original values.
                        talhaoDto.TalhaoId = talhao.RowId;
                        // Adicionar Novo Talhão

                        await AtualizarCulturasTalhao(talhao, talhaoDto.CulturasTalhao, userId);

                    }
                }
                await transaction.CommitAsync();
            }
            catch (Exception e)
            {
                await transaction.RollbackAsync();
                new Exception(e.Message);
            }
            #endregion
        }
        /// <summary>
        /// Makes the stored crop rows of one plot match culturasDto, using the same context as
        /// UpdateTalhoes.
        /// </summary>
        private async Task AtualizarCulturasTalhao(Talhao talhao, List<TalhaoCultura> culturasDto, Guid userId)
        {
            // A null plot returns with nothing read or written.
            if (talhao == null) return;

            // Usar uma transação explícita para evitar a criação de transações implícitas
            using var transaction = await _talhaoCulturaRepository.Context.Database.BeginTransactionAsync();
            try
            {
                // Obter todas as culturas do talhão uma única vez
                var culturasExistentes = await _talhaoCulturaRepository.Context.Set<TalhaoCultura>()
                    .Where(tc => tc.CodTalhao == talhao.RowId)
                    .ToListAsync();

                // Listas para controlar quais culturas devem ser mantidas e adicionadas
                var culturasParaManter = new List<TalhaoCultura>();
                var culturasParaAdicionar = new List<TalhaoCultura>();

                // Processar cada cultura do DTO
                foreach (var culturaDto in culturasDto)
                {
                    // Matching uses only RowId. An incoming entry with the same crop code but an
                    // unknown RowId becomes a new row, and the old row is then deleted below.
                    var culturaExistente = culturasExistentes.FirstOrDefault(ce => ce.RowId == culturaDto.RowId);

                    if (culturaExistente != null)
                    {
                        // Atualizar cultura existente
                        culturaExistente.CodCultura = culturaDto.CodCultura;
                        culturaExistente.DatAtivacao = culturaDto.DatAtivacao;
                        culturaExistente.DatInativacao = culturaDto.DatInativacao;
                        culturaExistente.NuAreaPlantada = culturaDto.NuAreaPlantada;
                        culturaExistente.CodUsuarioAlteracao = userId;
                        culturaExistente.DatAlteracao = BrasiliaTime.Now;

                        // Only rows collected here are spared from deletion.
                        culturasParaManter.Add(culturaExistente);
                    }
                    else
                    {
                        // Adicionar nova cultura
                        var novaCultura = new TalhaoCultura
                        {
                            RowId = Guid.NewGuid(),
                            CodTalhao = talhao.RowId, // Evita ForeignKeyViolation
                            CodCultura = culturaDto.CodCultura,
                            DatAtivacao = culturaDto.DatAtivacao,
                            DatInativacao = culturaDto.DatInativacao,
                            NuAreaPlantada = culturaDto.NuAreaPlantada,
                            CodUsuarioInclusao = userId,
                            DatInclusao = BrasiliaTime.Now
                        };

                        culturasParaAdicionar.Add(novaCultura);
                    }
                }

                // Excluir culturas que não estão mais no DTO
                var culturasParaExcluir = culturasExistentes
                    .Where(ce => !culturasParaManter.Any(cm => cm.RowId == ce.RowId))
                    .ToList();

                // Aplicar as remoções e adições em uma única operação
                if (culturasParaExcluir.Any())
                {
                    // RemoveRange deletes the rows outright. No exclusion date is set, so deleted
                    // crop history is not kept.
                    _talhaoCulturaRepository.Context.RemoveRange(culturasParaExcluir);
                }

                if (culturasParaAdicionar.Any())
                {
                    // New rows take the plot's RowId and a fresh RowId of their own, with the
                    // inclusion date and user set to this call.
                    await _talhaoCulturaRepository.Context.AddRangeAsync(culturasParaAdicionar);
                }

                // Salvar todas as alterações em uma única chamada
                await _talhaoCulturaRepository.Context.SaveChangesAsync();
                // Updates, deletions and inserts are all persisted by the single save just before
                // this commit.
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                new Exception(ex.Message);
            }
        }

	}
}
