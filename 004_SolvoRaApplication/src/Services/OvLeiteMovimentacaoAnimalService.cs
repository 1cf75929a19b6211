/*
 * Records one movement for several animals at once. The multi-animal DTO is expanded into
 * per-animal items, and each item gets a movement row plus one link row for each known reason, all
 * saved together. For any type other than acquisition, each animal is then loaded and its
 * slaughter, death or sale flag and date are set, followed by a second save. Three animals with
 * two reasons give three movement rows, up to six link rows and six reason lookups.
 */
using SolvoRa.Application.Dtos.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using Mapster;
using Microsoft.EntityFrameworkCore;

namespace SolvoRa.Application.Services
{
    internal class OvLeiteMovimentacaoAnimalService : IOvLeiteMovimentacaoAnimalService
    {
        private readonly IRepository<OvLeiteMovimentacaoAnimal> _repository;
        public OvLeiteMovimentacaoAnimalService(IRepository<OvLeiteMovimentacaoAnimal> repository)
        {
            _repository = repository;
        }

        public async Task<OvLeiteMovimentacaoAnimalMultiplaDto> Post(OvLeiteMovimentacaoAnimalMultiplaDto dto)
        {
            var movimentacoes = dto.ToMovimentacaoAnimal();
            foreach (var movimentacao in movimentacoes)
            {
                // The id is stored on the expanded item so the reason links below can point to the
                // same movement row.
                movimentacao.RowId = Guid.NewGuid();
                await _repository.Context.Set<OvLeiteMovimentacaoAnimal>().AddAsync(new OvLeiteMovimentacaoAnimal
                {
                    RowId = movimentacao.RowId,
                    Ativo = true,
                    DatInclusao = BrasiliaTime.Now,
                    CodUsuarioInclusao = dto.User,
                    CodOvLeiteAnimal = movimentacao.COD_OV_LEITE_ANIMAL_GUID,
                    CodOvLeiteTipoMovimentacao = movimentacao.COD_OV_LEITE_TIPO_MOVIMENTACAO_GUID,
                    DatMovimentacao = movimentacao.DAT_MOVIMENTACAO
                });
                if (dto.MOTIVO_MOVIMENTACAO != null)
                {
                    foreach (var motivoRowId in dto.MOTIVO_MOVIMENTACAO)
                    {
                        // Reasons are looked up again for every animal, and ids that match no
                        // reason are skipped silently. Tracking is turned off because only RowId
                        // is read.
                        var motivo = await _repository.Context.Set<OvLeiteMotivoMovimentacao>().AsNoTracking().FirstOrDefaultAsync(w => w.RowId == motivoRowId);
                        if (motivo != null)
                        {
                            var motivoMovimentacao = new OvLeiteMovimentacaoAnimalMotivo
                            {
                                RowId = Guid.NewGuid(),
                                Ativo = true,
                                CodOvLeiteMotivoMovimentacao = motivo.RowId,
                                CodOvLeiteMovimentacaoAnimal = movimentacao.RowId
                            };
                            await _repository.Context.Set<OvLeiteMovimentacaoAnimalMotivo>().AddAsync(motivoMovimentacao);
                        }
                    }
                }
            }
            // Saves the movements and their reason links on their own, before any animal change. If
            // the later save fails, these stay stored.
            await _repository.Context.SaveChangesAsync();


            // Grava tabela animal
            if (dto.COD_OV_LEITE_TIPO_MOVIMENTACAO != OvLeiteTipoMovimentacao.AQUISICAO)
            {
                // Animals are taken from the expanded items, and ids with no matching animal are
                // skipped.
                foreach (var animalRowId in movimentacoes.Select(s => s.COD_OV_LEITE_ANIMAL_GUID))
                {
                    var animal = await _repository.Context.Set<OvLeiteAnimal>().FirstOrDefaultAsync(w => w.RowId == animalRowId);
                    if (animal != null)
                    {
                        // Only slaughter, death and sale change fields. Slaughter and death both
                        // write DatMorte, and every date is the DTO's batch date, not the item's
                        // date.
                        if (dto.COD_OV_LEITE_TIPO_MOVIMENTACAO == OvLeiteTipoMovimentacao.ABATE)
                        {
                            animal.FlgAnimalAbate = true;
                            animal.DatMorte = dto.DAT_MOVIMENTACAO;
                        }
                        else if (dto.COD_OV_LEITE_TIPO_MOVIMENTACAO == OvLeiteTipoMovimentacao.MORTE)
                        {
                            animal.FlgAnimalMorto = true;
                            animal.DatMorte = dto.DAT_MOVIMENTACAO;
                        }
                        else if (dto.COD_OV_LEITE_TIPO_MOVIMENTACAO == OvLeiteTipoMovimentacao.VENDA)
                        {
                            animal.FlgAnimalVendido = true;
                            animal.DatVenda = dto.DAT_MOVIMENTACAO;
                        }
                        // Update marks the animal modified even when no branch above changed it.
                        _repository.Context.Set<OvLeiteAnimal>().Update(animal);
                    }
                }
            }

            await _repository.Context.SaveChangesAsync();
            // The input DTO is returned, so ids generated here are not reported back.
            return dto;
        }
    }
}
