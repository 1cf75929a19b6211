using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    public partial class BovinoLeiteService : IBovinoLeiteService
    {
        #region Services
        #endregion

        #region AnaliseLeite
        public async Task<List<AnaliseLeiteReturnDto>> GetAnaliseLeiteTanque(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);
            List<AnaliseLeite> listaLeiteTanque = await _analiseLeiteRepository.Entity
                .AsNoTracking()
                .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.CodAnimal == null && w.DatExclusao == null)
                .ToListAsync();

            TypeAdapter.Adapt<List<AnaliseLeiteReturnDto>>(listaLeiteTanque);

            return listaLeiteTanque.Adapt<List<AnaliseLeiteReturnDto>>();
        }

        public async Task<List<AnaliseLeiteReturnDto>> GetAnaliseLeiteIndividual(Guid idPropriedade)
        {
            var propriedadeTecnicoId = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);
            var listaLeiteIndividual = await _analiseLeiteRepository.Entity
                .AsNoTracking()
                .Include(i => i.CodAnimalNavigation)
                .Where(w => w.CodPropriedade == propriedadeTecnicoId && w.CodAnimal != null && w.CodAnimalNavigation != null && w.CodAnimalNavigation.FlgAnimalMorto == false
                && w.CodAnimalNavigation.FlgAnimalAbate == false && w.CodAnimalNavigation.FlgAnimalVendido == false && w.CodAnimalNavigation.FlgNatimorto == false && w.DatExclusao == null)
                .ToListAsync();
            return listaLeiteIndividual.Adapt<List<AnaliseLeiteReturnDto>>();
        }

        public async Task DeleteAnaliseLeite(Guid id, Guid userId)
        {
            await _analiseLeiteRepository.Delete(id, userId);
        }

        public async Task<UpdateAnaliseLeiteDto> UpdateAnaliseLeite(Guid id, UpdateAnaliseLeiteDto dto, Guid userId)
        {
            if (id != dto.RowId)
            {
                throw new Exception("Erro ao alterar a analise de leite.");
            }

            using var transaction = await _analiseLeiteRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var analiseLeite = await _analiseLeiteRepository.GetById(id);

                if (analiseLeite != null)
                {
                    analiseLeite.DatAlteracao = BrasiliaTime.Now;
                    analiseLeite.CodUsuarioAlteracao = dto.User;

                    analiseLeite.DatAmostra = dto.DAT_AMOSTRA;
                    analiseLeite.VlrCcs = dto.VLR_CCS;
                    analiseLeite.VlrCbt = dto.VLR_CBT;
                    analiseLeite.VlrGordura = dto.VLR_GORDURA;
                    analiseLeite.VlrProteina = dto.VLR_PROTEINA;

                    _analiseLeiteRepository.Entity.Update(analiseLeite);
                    _analiseLeiteRepository.Context.SaveChanges();
                    await _analiseLeiteRepository.Context.SaveChangesAsync();
                    await transaction.CommitAsync();
                }
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            return dto;
        }

        public async Task<CreateAnaliseLeiteDto> CreateAnaliseLeite(CreateAnaliseLeiteDto dto, Guid idPropriedade)
        {
            var analiseLeite = dto.Adapt<AnaliseLeite>();
            analiseLeite.CodPropriedade = await _analiseLeiteRepository.GetPropriedadeTecnicoId(idPropriedade);

            using var transaction = await _analiseLeiteRepository.Context.Database.BeginTransactionAsync();
            try
            {
                await _analiseLeiteRepository.Context.AddAsync(analiseLeite);
                await _analiseLeiteRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            return dto;
        }
        #endregion
        #region Cobertura

#if OUTRA_VERSAO // other version: reads Cobertura members (CodCoberturaNavigation, CodMovAnimal, NumStatusPosCobertura, ...) this model does not have; GetCoberturaByPropriedade is the current one
        public async Task<List<CoberturaReturnDto>> GetCoberturaPrenhesAndVazias(Guid idPropriedade, string situacaoCobertura, int aParir)
        {
            IQueryable<Cobertura> query = _animalRepository.Context.Cobertura.AsNoTracking()
                .Include(i => i.CodCoberturaNavigation).ThenInclude(ti => ti.CodAnimal)
                .Include(i => i.CodParto).ThenInclude(ti => ti.CodBezerro)
                .Where(f => f.NumStatusPosCobertura != 3)
                .OrderByDescending(o => o.DatCobertura);

            var propriedadeTecnicoId = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);
            query = query.Where(w => w.CodPropriedade == propriedadeTecnicoId && w.CodCoberturaNavigation.DscSexo != "F" && w.DatExclusao == null
            && w.CodCoberturaNavigation.CodAnimal != null && w.CodCoberturaNavigation.FlgAnimalMorto == false
                && w.CodCoberturaNavigation.FlgAnimalAbate == false && w.CodCoberturaNavigation.FlgAnimalVendido == false && w.CodCoberturaNavigation.FlgNatimorto == false
                && w.CodCoberturaNavigation.CodMovAnimal != 30);

            var partosFiltrados = await query.Select(s => s.CodParto).Where(w => w != null).ToListAsync();
            List<Parto>? partos = partosFiltrados.Where(wh => wh.DatParto != null).ToList();
            List<Cobertura> coberturas = await query.Select(s => s.CodCoberturaNavigation).ToListAsync();

            if (situacaoCobertura != "x")
            {
                int situacao = int.Parse(situacaoCobertura);
                if (situacao == 0)
                {
                    coberturas = coberturas.Where(w => w.DatCobertura != null &&
                                (w.CodMovAnimal == 3 && w.DatRepeticao == null || w.CodMovAnimal == 28)).OrderBy(or => or.DatCobertura).ToList();
                }
                else if (situacao == 1)
                {
                    coberturas = coberturas.Where(w => w.DatCobertura != null && (w.CodMovAnimal == 9 || w.CodMovAnimal == 22)).OrderBy(or => or.DatCobertura).ToList();
                }
                else if (situacao == 2)
                {
                    coberturas = coberturas.Where(w => w.CodMovAnimal == null).OrderBy(or => or.DatCobertura).ToList();

                    var partosIds = partos.Select(s => s.RowId).ToList();
                    coberturas = coberturas.Where(w => !partosIds.Contains(w.CodParto.GetValueOrDefault())).OrderBy(or => or.DatCobertura).ToList();
                }
            }

            List<Parto> listaPartos = partos.Where(w => w.DatExclusao == null).OrderByDescending(or => or.DatParto).ToList();
            if (aParir != 0)
            {
                if (aParir == 1)
                {
                    return coberturas.OrderByDescending(o => o.DatCobertura).Adapt<List<CoberturaReturnDto>>();
                }

                List<Cobertura> listaCoberturasAparir = new List<Cobertura>();
                foreach (Cobertura item in coberturas)
                {
                    var result = listaPartos.FirstOrDefault(f => f.CodCobertura == item.RowId);
                    if (result == null)
                    {
                        listaCoberturasAparir.Add(item);
                    }
                }
                return listaCoberturasAparir.OrderByDescending(o => o.DatCobertura).Adapt<List<CoberturaReturnDto>>();
            }

            List<CoberturaReturnDto> teste;
            return teste = coberturas.Where(w => w.DatCobertura != null).OrderByDescending(o => o.DatCobertura).Adapt<List<CoberturaReturnDto>>();
        }

        public async Task<List<CoberturaReturnDto>> GetCoberturaByFiltros(Guid idPropriedade, string? filtroAnimais, int? cobertura, Guid? tipoUso, string? sexo)
        {
            IQueryable<Cobertura> query = _animalRepository.Context.Cobertura.AsNoTracking().OrderByDescending(o => o.DatCobertura);
            var propriedadeTecnicoId = await _animalRepository.GetPropriedadeTecnicoId(idPropriedade);
            query = query.Where(w => w.CodPropriedade == propriedadeTecnicoId && w.CodCoberturaNavigation.CodAnimal != null && w.CodCoberturaNavigation.FlgAnimalMorto == false
                && w.CodCoberturaNavigation.FlgAnimalAbate == false && w.CodCoberturaNavigation.FlgAnimalVendido == false && w.CodCoberturaNavigation.FlgNatimorto == false
                && w.CodCoberturaNavigation.CodMovAnimal != 30);


            if (!string.IsNullOrWhiteSpace(filtroAnimais))
            {
                query = query.Where(w => w.CodCoberturaNavigation.DscIdentificacao.Contains(filtroAnimais));
            }

            if (cobertura != null)
            {
                query = query.Where(w => w.NumStatusPosCobertura == cobertura);
            }

            if (tipoUso != null)
            {
                query = query.Where(w => w.CodCoberturaNavigation.CodTipoUso == tipoUso);
            }

            if (!string.IsNullOrWhiteSpace(sexo))
            {
                query = query.Where(w => w.CodCoberturaNavigation.DscSexo == sexo);
            }

            return await query.Select(s => s.CodCoberturaNavigation).Where(w => w.DatCobertura != null).OrderByDescending(or => or.DatCobertura).ProjectToType<CoberturaReturnDto>().ToListAsync();
        }
#endif
        #endregion

        #region CMT
        public async Task<CMTReturnDto> GetCmtByAnaliseLeite(Guid id)
        {
            return (await _cmtRepository.Entity.AsNoTracking().FirstOrDefaultAsync(f => f.CodAnaliseLeite == id && f.DatExclusao == null)).Adapt<CMTReturnDto>();
        }

        public async Task<CreateCMTDto> CreateCMT(CreateCMTDto dto)
        {
            var cmt = dto.Adapt<Cmt>();

            using var transaction = await _cmtRepository.Context.Database.BeginTransactionAsync();
            try
            {
                await _cmtRepository.Context.AddAsync(cmt);
                await _cmtRepository.Context.SaveChangesAsync();
                await transaction.CommitAsync();
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            return dto;
        }

        public async Task<UpdateCMTDto> UpdateCMT(UpdateCMTDto dto, Guid id)
        {
            if (id != dto.RowId)
            {
                throw new Exception("Erro ao alterar a CMT.");
            }

            using var transaction = await _cmtRepository.Context.Database.BeginTransactionAsync();
            try
            {
                var cmt = await _cmtRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id);

                if (cmt != null)
                {
                    cmt.DatAlteracao = BrasiliaTime.Now;
                    cmt.CodUsuarioAlteracao = dto.User;

                    cmt.CodCmt = dto.COD_CMT;
                    cmt.DatAnalise = dto.DAT_ANALISE;
                    cmt.DscNome = dto.DSC_NOME;
                    cmt.CodAnimal = dto.COD_ANIMAL;
                    cmt.Ae = dto.AE;
                    cmt.Ad = dto.AD;
                    cmt.Pe = dto.PE;
                    cmt.Pd = dto.PD;
                    cmt.CodAnaliseLeite = dto.COD_ANALISE_LEITE.GetValueOrDefault();

                    _cmtRepository.Entity.Update(cmt);
                    _cmtRepository.Context.SaveChanges();
                    await _cmtRepository.Context.SaveChangesAsync();
                    await transaction.CommitAsync();
                }
            }
            catch (Exception ex)
            {
                await transaction.RollbackAsync();
                throw new Exception(ex.Message);
            }
            return dto;
        }
        #endregion
    }
}
