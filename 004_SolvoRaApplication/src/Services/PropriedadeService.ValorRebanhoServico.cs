/*
 * Builds a per-species summary of one property's service animals for a herd-value report. Each row
 * holds the count, average value and total value, and for some activities the average useful life.
 * The property's activity code decides which of four animal tables is read. Each branch first
 * loads the property's live animals into memory, then walks the non-deleted species and aggregates
 * the animals that match each one. Species whose total comes to zero or less are left out, and an
 * activity matching none of the four branches yields an empty list.
 */
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Dtos.Talhao;
using Mapster;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.TabelasRateio;
using SolvoRa.Application.Dtos.Relatorios;
using Microsoft.AspNetCore.SignalR;
using SolvoRa.Domain.Entities.Talhao;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Domain.Entities.Atividade;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoBovinoCorte;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaLeite;
using SolvoRa.Domain.Entities.ProdutivoOvinoCaprinoculturaCorte;
using Microsoft.AspNetCore.Identity;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        /// <summary>
        /// Returns one row per species that has at least one matching animal and a positive total.
        /// Any exception raised inside is rethrown as a plain Exception holding only the original
        /// message. This includes the error thrown when reading CodAtividade if the property lookup
        /// yields null.
        /// </summary>
        public async Task<List<RelIrValoresRebanhoEspecieDto>> RelatorioIrValorRebanhoServico(Guid idPropriedade)
        {
            try
            {
                // The property row supplies CodAtividade, which selects the branch below, and
                // CodPropriedade, which scopes every animal query.
                var propriedade = await _repository.GetPropriedadeTecnico(idPropriedade);
                #region Values List 
                List<RelIrValoresRebanhoEspecieDto> listaValores = new List<RelIrValoresRebanhoEspecieDto>();
                #endregion
                #region BOVINOCULTURA DE LEITE CALCULO
                if (propriedade.CodAtividade == Atividade.BOVINOCULTURA_DE_LEITE)
                {
                    // Keeps only animals still on the property: not soft-deleted, not marked
                    // slaughtered, dead, sold or stillborn, and of use type SERVICO. The query
                    // runs once and is materialized, so the per-species filtering below happens in
                    // memory.
                    var listaBovinoLeiteAnimais = await _repository.Context.Set<Animal>().Where(w => w.CodPropriedade == propriedade.CodPropriedade
                                                                                                && w.DatExclusao == null
                                                                                                && w.FlgAnimalAbate == false
                                                                                                && w.FlgAnimalMorto == false
                                                                                                && w.FlgAnimalVendido == false
                                                                                                && w.FlgNatimorto == false
                                                                                                && w.CodTipoUso == TipoUso.SERVICO).ToListAsync();

                    // Species come from the shared Especie table, skipping soft-deleted ones. A
                    // species with no matching animals produces no row.
                    foreach (var item in _repository.Context.Set<Especie>().Where(w => w.DatExclusao == null))
                    {
                        var animalEspecie = listaBovinoLeiteAnimais.Where(w => w.CodEspecie == item.RowId).ToList();

                        // The count check also guards the Average calls, which would throw on an
                        // empty sequence.
                        if (animalEspecie.Count > 0)
                        {
                            var info = new RelIrValoresRebanhoEspecieDto();
                            info.NM_ESPECIE = item.DscEspecie;
                            info.QUANTIDADE = animalEspecie.Count;
                            // Example: three animals valued 1000, 2000 and 3000 give QUANTIDADE 3,
                            // VALOR_UNITARIO 2000 and VALOR_TOTAL 6000.
                            info.VALOR_UNITARIO = animalEspecie.Select(s => s.VlrAnimal).Average();
                            // Useful life is the mean of each animal's NuVidaUtil, with each value
                            // converted to decimal before averaging.
                            info.VIDA_UTIL = animalEspecie.Select(s => Convert.ToDecimal(s.NuVidaUtil)).Average();
                            info.VALOR_TOTAL = animalEspecie.Select(s => s.VlrAnimal).Sum();
                            // A species whose animals are all valued at zero is dropped from the
                            // report even though it has animals.
                            if (info.VALOR_TOTAL > 0)
                            {
                                listaValores.Add(info);
                            }
                        }
                    }
                }
                #endregion
                #region OVINOCAPRINOCULTURA DE LEITE CALCULO
                if (propriedade.CodAtividade == Atividade.OVINOCAPRINOCULTURA_DE_LEITE)
                {
                    // Uses the same live-animal filter as the dairy cattle branch, but over
                    // OvLeiteAnimal and its own SERVICO use type. This branch loads synchronously.
                    var listaOvinoLeiteAnimais = _repository.Context.Set<OvLeiteAnimal>().Where(w => w.CodPropriedade == propriedade.CodPropriedade
                                                                                                && w.DatExclusao == null
                                                                                                && w.FlgAnimalAbate == false
                                                                                                && w.FlgAnimalMorto == false
                                                                                                && w.FlgAnimalVendido == false
                                                                                                && w.FlgNatimorto == false
                                                                                                && w.CodOvLeiteTipoUso == OvLeiteTipoUso.SERVICO).ToList();

                    foreach (var item in _repository.Context.Set<OvLeiteEspecie>().Where(w => w.DatExclusao == null))
                    {
                        // Animals are matched by comparing CodOvLeiteCategoriaAnimal with the
                        // species RowId, and animals flagged with genetic value are excluded.
                        // VIDA_UTIL is not filled for this activity.
                        var animalEspecie = listaOvinoLeiteAnimais.Where(w => w.CodOvLeiteCategoriaAnimal == item.RowId && w.FlgAnimalValorGenetico == false).ToList();

                        if (animalEspecie.Count > 0)
                        {
                            var info = new RelIrValoresRebanhoEspecieDto();
                            info.NM_ESPECIE = item.DscEspecie;
                            info.QUANTIDADE = animalEspecie.Count;
                            info.VALOR_UNITARIO = animalEspecie.Select(s => s.VlrAnimal).Average();
                            info.VALOR_TOTAL = animalEspecie.Select(s => s.VlrAnimal).Sum();
                            if (info.VALOR_TOTAL > 0)
                            {
                                listaValores.Add(info);
                            }
                        }
                    }
                }
                #endregion
                #region BOVINOCULTURA DE CORTE CALCULO
                if (propriedade.CodAtividade == Atividade.BOVINOCULTURA_DE_CORTE)
                {
                    // Beef cattle service animals come from CorteAnimalServico, which is filtered
                    // without a stillborn flag. Only deleted, slaughtered, dead and sold animals
                    // are removed.
                    var listaBovinoCorteAnimais = _repository.Context.Set<CorteAnimalServico>().Where(w => w.CodPropriedade == propriedade.CodPropriedade
                                                                                                && w.DatExclusao == null
                                                                                                && w.FlgAnimalAbate == false
                                                                                                && w.FlgAnimalMorto == false
                                                                                                && w.FlgAnimalVendido == false).ToList();

                    // Beef cattle rows are grouped by the same shared Especie table as dairy
                    // cattle, matched on CodEspecie.
                    foreach (var item in _repository.Context.Set<Especie>().Where(w => w.DatExclusao == null))
                    {
                        var animalEspecie = listaBovinoCorteAnimais.Where(w => w.CodEspecie == item.RowId).ToList();

                        if (animalEspecie.Count() > 0)
                        {
                            var info = new RelIrValoresRebanhoEspecieDto();
                            info.NM_ESPECIE = item.DscEspecie;
                            info.QUANTIDADE = animalEspecie.Count;
                            info.VALOR_UNITARIO = animalEspecie.Select(s => s.Valor).Average();
                            // Useful life here is the sum of VidaUtil divided by the animal count.
                            // For example, 5, 7 and 9 across three animals give 21 / 3 = 7.
                            info.VIDA_UTIL = animalEspecie.Select(s => s.VidaUtil).Sum() / animalEspecie.Count;
                            info.VALOR_TOTAL = animalEspecie.Select(s => s.Valor).Sum();
                            if (info.VALOR_TOTAL > 0)
                            {
                                listaValores.Add(info);
                            }
                        }
                    }
                }
                #endregion
                #region OVINOCAPRINOCULTURA DE CORTE CALCULO
                if (propriedade.CodAtividade == Atividade.OVINOCAPRINOCULTURA_DE_CORTE)
                {
                    // Sheep and goat beef animals come from OvCorteAnimalServico with the same
                    // filter as the beef cattle branch. They are matched to the shared Especie
                    // table by CodEspecie, and no useful life is computed.
                    var listaOvinoCorteAnimais = _repository.Context.Set<OvCorteAnimalServico>().Where(w => w.CodPropriedade == propriedade.CodPropriedade
                                                                                                && w.DatExclusao == null
                                                                                                && w.FlgAnimalAbate == false
                                                                                                && w.FlgAnimalMorto == false
                                                                                                && w.FlgAnimalVendido == false).ToList();

                    foreach (var item in _repository.Context.Set<Especie>().Where(w => w.DatExclusao == null))
                    {
                        var animalEspecie = listaOvinoCorteAnimais.Where(w => w.CodEspecie == item.RowId).ToList();

                        if (animalEspecie.Count > 0)
                        {
                            var info = new RelIrValoresRebanhoEspecieDto();
                            info.NM_ESPECIE = item.DscEspecie;
                            info.QUANTIDADE = animalEspecie.Count;
                            info.VALOR_UNITARIO = animalEspecie.Select(s => s.Valor).Average();
                            info.VALOR_TOTAL = animalEspecie.Select(s => s.Valor).Sum();
                            if (info.VALOR_TOTAL > 0)
                            {
                                listaValores.Add(info);
                            }
                        }
                    }
                }
                #endregion

                // Rows appear in the order the species query returned them, with zero-total
                // species already excluded.
                return listaValores;
            }
            catch (Exception msg)
            {
                // Rethrowing as a new Exception keeps only the message text. The original
                // exception type, inner exception and stack trace are not carried over to the
                // caller.
                throw new Exception(msg.Message);
            }
        }

    }
}
