/*
 * Updates a dairy-cattle animal record inside a database transaction, and lists the distinct
 * weighing dates for a property. Update checks the route id against the DTO and loads the animal.
 * It then derives the genetic-value flag, soft-deletes the animal's active movements, copies the
 * DTO fields onto the entity, saves and commits. Any failure rolls back and rethrows with only the
 * message. LancamentosPesagens resolves a property id through the weighing repository, then
 * projects non-deleted weighings of animals on that property to their calendar dates.
 */
using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services;

public partial class BovinoLeiteService : IBovinoLeiteService
{
    public async Task<UpdateAnimalDto> Update(Guid id, UpdateAnimalDto dto, Guid userId)
    {
        // A mismatched id is rejected before any transaction is opened.
        if (id != dto.RowId)
            throw new Exception("Erro ao alterar o animal.");

        using var transacao = await _animalRepository.Context.Database.BeginTransactionAsync();

        try
        {
            var data = BrasiliaTime.Now;
            // The animal is read untracked, so the Context.Update call below is what attaches it
            // and marks its fields as modified.
            var animal = await _animalRepository.Entity.AsNoTracking().FirstOrDefaultAsync(x => x.RowId == id)
                ?? throw new Exception("Animal não encontrado.");
            // The flag is true only when the value is positive and the use type is not SERVICO;
            // for example, VLR_ANIMAL 0 gives false whatever the type. The DTO is changed here and
            // returned, so the caller sees the derived flag.
            if(dto.VLR_ANIMAL > 0 && dto.COD_TIPO_USO != TipoUso.SERVICO) {
                dto.FLG_ANIMAL_VALOR_GENETICO = true;
            }
            else {
                dto.FLG_ANIMAL_VALOR_GENETICO = false;
            }
            // These movements are tracked, so their soft-delete dates are written by the
            // SaveChanges call below.
            var movs = await _animalRepository.Context.Set<MovimentacaoAnimal>().Where(w => w.CodAnimal == dto.RowId && w.DatExclusao == null).ToListAsync();
            if(movs.Count > 0) {
                var id_mov = movs[0].RowId;
                // Reasons are loaded only for the first movement in the returned list, not for
                // every movement.
                var obsDel = await _animalRepository.Context.Set<MovimentacaoAnimalMotivo>().Where(x => x.CodMovimentacaoAnimal == id_mov && x.DatExclusao == null).ToListAsync();
                foreach (var atv in movs)
                {
                    atv.DatAlteracao = atv.DatExclusao = data;
                }
                foreach (var atv in obsDel)
                {
                    atv.DatAlteracao = atv.DatExclusao = data;
                }
            }
            
            animal.NmAnimal = dto.NM_ANIMAL;
            animal.DatNascimento = dto.DAT_NASCIMENTO;
            animal.VlrAnimal = dto.VLR_ANIMAL;
            animal.DscIdentificacao = dto.DSC_IDENTIFICACAO;
            animal.CodRaca = dto.COD_RACA;
            animal.CodLoteProducao = dto.COD_LOTE_PRODUCAO;
            animal.FlgSexo = dto.FLG_SEXO;
            animal.CodCategoriaAnimal = dto.COD_CATEGORIA_ANIMAL;
            animal.FlgAnimalValorGenetico = dto.FLG_ANIMAL_VALOR_GENETICO;
            animal.DatAlteracao = data;
            animal.FlgAnimalMorto = dto.FLG_ANIMAL_MORTO;
            // Death and sale dates are stored as null whenever their flags are false.
            animal.DatMorte = dto.FLG_ANIMAL_MORTO? dto.DAT_MORTE : null;
            animal.FlgAnimalAbate = dto.FLG_ANIMAL_ABATE;
            animal.FlgAnimalVendido = dto.FLG_ANIMAL_VENDIDO;
            animal.DatVenda = dto.FLG_ANIMAL_VENDIDO? dto.DAT_VENDA : null;
            animal.CodUsuarioAlteracao = userId;
            animal.DatAquisicao = dto.DAT_AQUISICAO;
            animal.NuVidaUtil = dto.NU_VIDA_UTIL;
            animal.CodEspecie = dto.COD_ESPECIE;
            animal.DatAlteracao = BrasiliaTime.Now;
            _animalRepository.Context.Update(animal);
            _animalRepository.Context.SaveChanges();
            await transacao.CommitAsync();
            return dto;
        }
        catch (Exception ex)
        {
            await transacao.RollbackAsync();
            // The new exception keeps only the message, so the original exception type and stack
            // trace do not reach the caller.
            throw new Exception(ex.Message);
        }
        
    }

    /// <summary>
    /// Obter datas de lancamentos de pesagens por propriedade
    /// </summary>
    public async Task<List<DatesLancamentosDto>> LancamentosPesagens(Guid idPropriedade)
    {
        var propriedadeTecnicoId = await _pesagemRepository.GetPropriedadeTecnicoId(idPropriedade);

        // Taking .Date drops the time of day, so Distinct merges several weighings on the same day
        // into one entry.
        var datas = await _pesagemRepository.Entity.AsNoTracking()
            .Include(an => an.CodAnimalNavigation)
            .Where(w => w.DatExclusao == null && w.CodAnimalNavigation.CodPropriedade == propriedadeTecnicoId)
            .Select(s => new
            {
                DAT_LANCAMENTO = s.DatPesagem.Date
            })
            .Distinct()
            .ToListAsync();

        return datas.Adapt<List<DatesLancamentosDto>>();
    }

}
