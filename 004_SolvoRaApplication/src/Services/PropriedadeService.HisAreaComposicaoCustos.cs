/*
 * Provides two operations of the property service. One updates a stored area-history record inside
 * a database transaction and returns it mapped to a DTO. The other builds a cost-composition
 * summary for a property. It first fills the filter with codes read from the property's technician
 * record. It then picks indicator numbers by activity and calls CalcIndicadores once per chosen
 * indicator, reusing and mutating the same filter object between calls. The results come back as a
 * dictionary with fixed keys.
 */
using SolvoRa.Application.Dtos.Relatorios;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using SolvoRa.Application.Dtos;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities;
using System.Data;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Microsoft.Data.SqlClient;
using Mapster;
using MapsterMapper;
using Microsoft.AspNetCore.Diagnostics;
using System.Linq.Expressions;
using System.Text.Json;
using Newtonsoft.Json.Linq;
using SolvoRa.Application.Dtos.RelatorioIR;
namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService : IPropriedadeService
    {
        /// <summary>
        /// Replaces every editable field of one area-history row with the request's values, saves
        /// and commits, and returns a one-element list holding the mapped entity.
        /// </summary>
        public async Task<List<HisPropriedadeAreaReturnDto>> UpdateHisPropriedadeArea(Guid id, HisPropriedadeAreaRequest request)
        {
            // The route id must equal the body's RowId. A mismatch throws before any transaction
            // is opened, so nothing needs rolling back.
            if (id != request.RowId)
            {
                throw new ArgumentException("ID do histórico não corresponde ao ID da requisição");
            }

            // Adicionando controle de transação
            var transaction = await _hisPropriedadeAreaRepository.Context.Database.BeginTransactionAsync();

            try
            {
                // Looks the row up by RowId inside the transaction, so the not-found exception on
                // the next line still passes through the rollback in the catch block.
                var _entity = await _hisPropriedadeAreaRepository.Entity
                    .FirstOrDefaultAsync(x => x.RowId == id);

                var entity = _entity ?? throw new KeyNotFoundException("Histórico de área não encontrado");
                
                // Atualizando os campos
            entity.CodPropriedadeArea = request.CodPropriedadeArea;
            // The altering user comes from request.User, while the inclusion and exclusion users
            // and all dates are copied exactly as sent. A value the request leaves at its default
            // therefore overwrites the stored one.
            entity.CodUsuarioAlteracao = request.User;
            entity.CodUsuarioExclusao = request.CodUsuarioExclusao;
            entity.CodUsuarioInclusao = request.CodUsuarioInclusao;
            entity.DatAtivacao = request.DatAtivacao;
            entity.DatExclusao = request.DatExclusao;
            entity.DatInativacao = request.DatInativacao;
            entity.DatSincronizacao = request.DatSincronizacao;
            entity.FlgArrendada = request.FlgArrendada;
            entity.NuAreaAcudesRepresas = request.NuAreaAcudesRepresas;
            entity.NuAreaAgricultura = request.NuAreaAgricultura;
            entity.NuAreaApp = request.NuAreaApp;
            entity.NuAreaAtividadesProdutivas = request.NuAreaAtividadesProdutivas;
            entity.NuAreaBenfeitorias = request.NuAreaBenfeitorias;
            entity.NuAreaEstradas = request.NuAreaEstradas;
            entity.NuAreaNaoAgricola = request.NuAreaNaoAgricola;
            entity.NuAreaOutrasAtividades = request.NuAreaOutrasAtividades;
            entity.NuAreaPecuaria = request.NuAreaPecuaria;
            entity.NuAreaReservaLegal = request.NuAreaReservaLegal;
            entity.NuAreaTotal = request.NuAreaTotal;
            entity.NuAreaVegetacaoNativa = request.NuAreaVegetacaoNativa;
            entity.NuGraosCereais = request.NuGraosCereais;
            entity.VlrTerraNua = request.VlrTerraNua;
            
            // Update marks the tracked entity as modified, and SaveAsync then writes it. The
            // commit comes only after the save succeeds, so a failed save leaves the transaction
            // to be rolled back.
            _hisPropriedadeAreaRepository.Update(entity);

            await _hisPropriedadeAreaRepository.SaveAsync();
            await transaction.CommitAsync();

            // Mapster's Adapt builds the return DTO from the entity after saving, so it reflects
            // exactly the values just written.
            return new List<HisPropriedadeAreaReturnDto>
            {
                entity.Adapt<HisPropriedadeAreaReturnDto>()
            };
        }
        catch (Exception ex)
        {                await transaction.RollbackAsync();
                // Any failure, including the not-found and save errors, reaches the caller as a
                // plain Exception carrying only the original message.
                throw new Exception(ex.Message);
            }
            finally
            {
                // Disposal runs on both the commit path and the rollback path.
                transaction?.Dispose();
            }
        }



        /// <summary>
        /// The caller's filter is overwritten with the property, activity, project and technician
        /// codes from the stored record. Only the remaining filter fields, such as the dates and
        /// COD_SAFRAS, come from the request.
        /// </summary>
        public async Task<Dictionary<string, Object>> GetComposicaoCustos(Guid id, ComposicaoCustosFiltroDto param)
        {
            try
            {
                // Loads the technician link for this id. A null result stops the method before any
                // indicator is calculated.
                var dados = await _propriedadeTecnicoRepository.GetPropriedadeTecnico(id) ?? throw new KeyNotFoundException("Propriedade não encontrada");

                // If CodPropriedade is null, GetValueOrDefault puts the type's default value into
                // the filter rather than failing.
                param.COD_PROPRIEDADE = dados.CodPropriedade.GetValueOrDefault();
                param.COD_ATIVIDADE = dados.CodAtividade;
                param.COD_PROJETO = dados.CodProjeto;
                param.COD_USUARIO_TECNICO = dados.CodUsuarioTecnico;

                // Each list starts empty, so any indicator slot that is never calculated later
                // yields null through FirstOrDefault in the result.
                List<RelIndicadoresDto> indicadorCOE = new List<RelIndicadoresDto>();
                List<RelIndicadoresDto> indicadorCOT = new List<RelIndicadoresDto>();
                List<RelIndicadoresDto> indicadorCMDOF = new List<RelIndicadoresDto>();
                List<RelIndicadoresDto> indicadorJurosSobCapital = new List<RelIndicadoresDto>();
                RelIndicadoresDto _indicadorJurosSobCapital = new RelIndicadoresDto();
                RelIndicadoresDto _indicadorDepreciacaoAtividade = new RelIndicadoresDto();

                List<RelIndicadoresDto> indicadorCustoCOE = new List<RelIndicadoresDto>();
                List<RelIndicadoresDto> indicadorCustoCOT = new List<RelIndicadoresDto>();
                List<RelIndicadoresDto> indicadorCustoCT = new List<RelIndicadoresDto>();

                var _irTotais = new RelIrTotaisDto();

                var dtPeriodoInicial = param.DAT_INICIAL.GetValueOrDefault().Date;
                var dtPeriodoFinal = param.DAT_FINAL.GetValueOrDefault().Date;

                if (param.COD_SAFRAS is not null)
                {
                    var codSafra = param.COD_SAFRAS[0];
                    var datInicial = _repository.Context.Set<Safra>().Where(w => w.RowId == codSafra).Select(s => s.DatInicial).FirstOrDefault();
                    var datFinal = _repository.Context.Set<Safra>().Where(w => w.RowId == codSafra).Select(s => s.DatFinal).FirstOrDefault();
                }
                // An id of zero means the activity has no indicator for that slot, and the
                // matching CalcIndicadores call is skipped.
                int idCOE = 0;
                int idCOT = 0;
                int idCMDOF = 0;
                int idCustoCOE = 0;
                int idCustoCOT = 0;
                int idCustoCT = 0;


                // Only the grains and arabica coffee branches set the three Custo ids. Every other
                // activity leaves them at zero, so those three result entries are null. An
                // activity matching no branch leaves all six ids at zero, and only the final
                // variable call runs.
                if (param.COD_ATIVIDADE == Guid.Parse("1AA7B241-29CF-48A0-A4AC-15C720D842C7"))//PECUÁRIA DE CORTE
                {
                    idCOE = 178;
                    idCOT = 179;
                    idCMDOF = 475;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("872D7585-8EBE-4176-B0E7-3068C79575BC"))//PECUÁRIA DE LEITE
                {
                    idCOE = 69;
                    idCOT = 70;
                    idCMDOF = 97;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("59050F95-F198-4457-AA12-99C8C5B4C7FC"))//OVINOCAPRINOCULTURA
                {
                    idCOE = 106;
                    idCOT = 107;
                    idCMDOF = 130;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("6E3A76A8-FE41-4455-9567-9A35C2B73684"))//SUINOCULTURA
                {
                    idCOE = 144;
                    idCOT = 145;
                    idCMDOF = 505;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("8B6D05C9-110A-4B99-9F07-A391D9CE1E7A"))//GRÃOS
                {
                    idCOE = 19;
                    idCOT = 20;
                    idCMDOF = 45;
                    idCustoCOE = 22;
                    idCustoCOT = 23;
                    idCustoCT = 24;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("7459BD73-9889-415F-BF8B-C668F2EC6040"))//OVOS
                {
                    idCOE = 557;
                    idCOT = 558;
                    idCMDOF = 636;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("C2EF4CFE-33E3-4524-9192-29B31B1F4C54"))//PISCIUCULTURA
                {
                    idCOE = 332;
                    idCOT = 333;
                    idCMDOF = 350;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("BCB98753-4A72-4051-8B8D-D941A12159A5"))//CAFE BEBIDA ARABICA
                {
                    idCOE = 256;
                    idCOT = 257;
                    idCMDOF = 282;
                    idCustoCOE = 259;
                    idCustoCOT = 260;
                    idCustoCT = 261;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("0CCECC36-F8B5-40FB-81DF-008B401FA52A"))//AVICULTURA DE CORTE
                {
                    idCOE = 586;
                    idCOT = 587;
                    idCMDOF = 606;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("5935A5F5-14E2-4CD3-A4F5-A8252ABD3C0E"))//AVICULTURA DE POSTURA
                {
                    idCOE = 624;
                    idCOT = 625;
                    idCMDOF = 635;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("1ABCF235-99D3-4087-8522-00F3C22B06F2"))//MILHO SEGUNDA SAFRA
                {
                    idCOE = 620;
                    idCOT = 672;
                    idCMDOF = 682;
                }
                else if (param.COD_ATIVIDADE == Guid.Parse("DEB0B2D3-4BBF-4181-856A-897A6A7A11AA"))//CAFE BEBIDA ROBUSTA
                {
                    idCOE = 727;
                    idCOT = 728;
                    idCMDOF = 738;
                }

                if (idCOE > 0)
                {
                    // The same filter object is reused for every call. NU_INDICADOR is set
                    // immediately before each await, which is why the calls run one after another
                    // rather than together.
                    param.NU_INDICADOR = idCOE;
                    indicadorCOE = await CalcIndicadores(param);
                }
                if (idCOT > 0)
                {
                    param.NU_INDICADOR = idCOT;
                    indicadorCOT = await CalcIndicadores(param);
                }
                if (idCMDOF > 0)
                {
                    param.NU_INDICADOR = idCMDOF;
                    indicadorCMDOF = await CalcIndicadores(param);
                }

                // Relatório de Custo
                if (idCustoCOE > 0)
                {
                    // Only reached for the two activities that set Custo ids. For grains, this
                    // passes 22, then 23, then 24 into NU_INDICADOR.
                    param.NU_INDICADOR = idCustoCOE;
                    indicadorCustoCOE = await CalcIndicadores(param);
                }
                if (idCustoCOT > 0)
                {
                    param.NU_INDICADOR = idCustoCOT;
                    indicadorCustoCOT = await CalcIndicadores(param);
                }
                if (idCustoCT > 0)
                {
                    param.NU_INDICADOR = idCustoCT;
                    indicadorCustoCT = await CalcIndicadores(param);
                }

                // NU_INDICADOR still holds the last value assigned above. For dairy that is 97,
                // for grains 24, and for an unmatched activity whatever the caller sent. The final
                // call therefore runs with that number plus the variable flag.
                param.FLG_VARIAVEL = true;

                var indicadorRetorno = await CalcIndicadores(param);
                // The two values are looked up by their INDICADOR name in the variable-flag
                // result. A missing name leaves the entry null.
                _indicadorJurosSobCapital = indicadorRetorno.FirstOrDefault(f => f.INDICADOR == "@jurosSobCapital");
                _indicadorDepreciacaoAtividade = indicadorRetorno.FirstOrDefault(f => f.INDICADOR == "@depreciacaoAtividade");

                // The dictionary always has these eight keys. Each value is the first row of its
                // list, the matched indicator, or null.
                return new Dictionary<string, object>
                {
                    { "indicadorCOE", indicadorCOE.FirstOrDefault() },
                    { "indicadorCOT", indicadorCOT.FirstOrDefault() },
                    { "indicadorCMDOF", indicadorCMDOF.FirstOrDefault() },
                    { "indicadorJurosSobCapital", _indicadorJurosSobCapital },
                    { "indicadorDepreciacaoAtividade", _indicadorDepreciacaoAtividade },
                    { "indicadorCustoCOE", indicadorCustoCOE.FirstOrDefault() },
                    { "indicadorCustoCOT", indicadorCustoCOT.FirstOrDefault() },
                    { "indicadorCustoCT", indicadorCustoCT.FirstOrDefault() },
                };
            }
            catch (Exception ex)
            {


                // As in the update method, the original exception type is replaced by a plain
                // Exception with the same message.
                throw new Exception(ex.Message);
            }
        }

    }
}
