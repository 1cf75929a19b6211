using SolvoRa.Application.Dtos.LoteProducao;
using SolvoRa.WebAPI.Responses;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.ComponentModel.DataAnnotations;
using SolvoRa.Application.Dtos.Animal;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite;
using SolvoRa.Domain.Entities.ProdutivoBovinoLeite;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Dtos.Pisicultura;
using SolvoRa.Application.Dtos.ProdutivoBovinoLeite.ValoresAnimais;


namespace SolvoRa.WebAPI.Controllers
{
    [ApiController]
    [SwaggerTag("Operações de Produtivo de Bovino de leite")]
    public class BovinoLeiteController: ApiBaseController
    {
         private readonly IBovinoLeiteService _service;

        public BovinoLeiteController(IBovinoLeiteService service)
        {
            _service = service;
        }

        /* Tipo Uso */

        /// <xdoc>
        /// Listar todos os Tipo Uso
        /// </xdoc>
        /// <response code="200">
        /// Lista todas as Tipo Uso
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/TipoUso")]
        public async Task<IActionResult> GetAllTipoUso()
        {
            try
            {
                var retorno = await _service.GetAllTipoUso(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a Tipo Uso selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Tipo Uso selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/TipoUso/{id:Guid}")] 
        public async Task<IActionResult> GetByIdTipoUso(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdTipoUso(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Tipo Operação Movimentação */

        /// <xdoc>
        /// Listar todos os Tipo Ope Movimentação
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Tipo Ope Movimentação
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/TipoOperacaoMovimentacao")]
        public async Task<IActionResult> GetAllTipoOperacaoMovimentacao()
        {
            try
            {
                var retorno = await _service.GetAllTipoOperacaoMovimentacao(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna o Tipo Ope Movimentação selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna o Tipo Ope Movimentação selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/TipoOperacaoMovimentacao/{id:Guid}")] 
        public async Task<IActionResult> GetByIdTipoOperacaoMovimentacao(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdTipoOperacaoMovimentacao(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Tipo Movimentação */

        /// <xdoc>
        /// Listar todos os Tipo Movimentação
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Tipo Movimentação
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/TipoMovimentacao")]
        public async Task<IActionResult> GetAllTipoMovimentacao()
        {
            try
            {
                var retorno = await _service.GetAllTipoMovimentacao(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a Tipo Movimentação selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Tipo Movimentação selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/TipoMovimentacao/{id:Guid}")] 
        public async Task<IActionResult> GetByIdTipoMovimentacao(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdTipoMovimentacao(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Lote Produção */

        /// <xdoc>
        /// Listar todos os Lote Produção
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Lote Produção
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/LoteProducao")]
        public async Task<IActionResult> GetAllLoteProducao()
        {
            try
            {
                var retorno = await _service.GetAllLoteProducao(GetIdPropriedade()); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Cadastrar um novo Lote Produção
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/LoteProducao")]
        public async Task<IActionResult> CreateLoteProducao(
            [FromBody] [Required] CreateLoteProducaoDto dto)
        {
            try
            {
                var retorno = await _service.CreateLoteProducao(GetIdPropriedade(), dto, LoggedInUserId());
                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <xdoc>
        /// Retorna o Lote Produção selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna o Lote Produção selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/LoteProducao/{id:Guid}")] 
        public async Task<IActionResult> GetByIdLoteProducao(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdLoteProducao(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Excluir Lote Produção
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/LoteProducao/{id:Guid}")]
        public async Task<IActionResult> DeleteLoteProducao(
            [FromRoute] [Required] Guid id)
        {
            try
            {
                await _service.DeleteLoteProducao(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar um Lote Produção
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/LoteProducao/{id:Guid}")]
        public async Task<IActionResult> UpdateLoteProducao(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdateLoteProducaoDto dto)
        {
            try
            {
                var retorno = await _service.UpdateLoteProducao(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Especie */

        /// <xdoc>
        /// Listar todos os Especie
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Especie
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Especie")]
        public async Task<IActionResult> GetAllEspecie()
        {
            try
            {
                var retorno = await _service.GetAllEspecie(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a Especie selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Especie selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Especie/{id:Guid}")] 
        public async Task<IActionResult> GetByIdEspecie(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdEspecie(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Categoria Animal */
       

        /// <xdoc>
        /// Listar todos os Categoria Animal
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Categoria Animal
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/CategoriaAnimal")]
        public async Task<IActionResult> GetAllCategoriaAnimal()
        {
            try
            {
                var retorno = await _service.GetAllCategoriaAnimal(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a Categoria Animal selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Categoria Animal selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/CategoriaAnimal/{id:Guid}")] 
        public async Task<IActionResult> GetByIdCategoriaAnimal(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdCategoriaAnimal(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        

        /* Valores Animais */

        /// <xdoc>
        /// Listar todos os Valores Animais
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Valores Animais
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/ValorAnimais")]
        public async Task<IActionResult> GetAllValoresAnimais()
        {
            try
            {
                var retorno = await _service.GetAllValoresAnimais(GetIdPropriedade()); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a Valores Animais selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Valores Animais selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/ValorAnimais/{id:Guid}")] 
        public async Task<IActionResult> GetByIdValoresAnimais(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdValoresAnimais(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar um Valores Animais
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/ValorAnimais/{id:Guid}")]
        public async Task<IActionResult> UpdateValoresAnimais(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdateValoresAnimaisDto dto)
        {
            try
            {
                var retorno = await _service.UpdateValoresAnimais(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Histórico Valores Animais */

        /// <xdoc>
        /// Listar todos os Histórico Valores Animais
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Histórico Valores Animais
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/HisValorAnimais")]
        public async Task<IActionResult> GetAllHisValoresAnimais()
        {
            try
            {
                var retorno = await _service.GetAllHisValoresAnimais(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a Histórico Valores Animais selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Histórico Valores Animais selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/HisValorAnimais/{id:Guid}")] 
        public async Task<IActionResult> GetByIdHisValoresAnimais(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdHisValoresAnimais(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        

        /* Animal */

        /// <xdoc>
        /// Listar todos os Animais
        /// </xdoc>
        /// <response code="200">
        /// Listar todos os Animais
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Animal/getAll")]
        public async Task<IActionResult> GetAllAnimais()
        {
            try
            {
                var retorno = await _service.GetAllAnimais(GetIdPropriedade());
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }

        /// <xdoc>
        /// Listar as Categoria Ativas
        /// </xdoc>
        /// <response code="200">
        /// Listar as Categoria Ativas
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Animal/getEnableByCategoria")]
        public async Task<IActionResult> GetEnableByCategoria(
            [FromQuery] Guid? tipoUso, 
            [FromQuery] string sexo, 
            [FromQuery] Guid[] categoria, 
            [FromQuery] Guid? parto = null, 
            [FromQuery] string cobertura = "0",
            [FromQuery] string filtroAnimais = "R")
        {
            try
            {
                if (string.IsNullOrEmpty(cobertura) || cobertura == "null") 
                {
                    cobertura = "0";
                }

                int.TryParse(cobertura, out int situacaoCobertura);
                var retorno = await _service.GetEnableByCategoria(
                    GetIdPropriedade(),
                    tipoUso ,
                    sexo ,
                    categoria ,
                    parto ,
                    situacaoCobertura,
                    filtroAnimais);
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status: 1, message: "OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        } 
        
        /// <xdoc>Listar todos Analise Tanque</xdoc>
        /// <response code="200">Lista todos Analise Tanque</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/AnaliseLeite/Tanque")]
        public async Task<IActionResult> GetAnaliseLeiteTanque()
        {
            try
            {
                List<AnaliseLeiteReturnDto>? retorno = await _service.GetAnaliseLeiteTanque(GetIdPropriedade()); 
                
                return Ok(new DefaultPaginatedResponse(retorno, new Response(1, "OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }

        /// <xdoc>Listar todos Analise Individuais</xdoc>
        /// <response code="200">Lista todos Analise Individuais</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/AnaliseLeite/Individual")]
        public async Task<IActionResult> GetAnaliseLeiteIndividual()
        {
            try
            {
                List<AnaliseLeiteReturnDto>? retorno = await _service.GetAnaliseLeiteIndividual(GetIdPropriedade()); 
                
                return Ok(new DefaultPaginatedResponse(retorno, new Response(1, "OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }

        /// <xdoc>
        /// Listar Datas de "Lançamentos"
        /// </xdoc>
        /// <response code="200">Listar Datas de "Lançamentos"</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/EventoSanitario/getEvSanitarioLancDates")]
        public async Task<IActionResult> GetEvSanitarioLancDates()
        {
            try
            {
                var retorno = await _service.GetEvSanitarioLancDates(GetIdPropriedade());
                
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status: 1, message: "OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }
        
        /// <xdoc>
        /// Listar todos Eventos Sanitarios
        /// </xdoc>
        /// <response code="200">
        /// Listar todos Eventos Sanitarios
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/EventoSanitario/getByDatEventoSanitario")]
        public async Task<IActionResult> GetByDatEventoSanitario(
            [FromQuery] DateTime datEvento)
        {
            try
            {
                var retorno = await _service.GetByDatEventoSanitario(GetIdPropriedade(), datEvento);
                
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        } 

        /// <xdoc>
        /// Listar todos os Animais
        /// </xdoc>
        /// <response code="200">
        /// Listar todos os Animais
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Animal")]
        public async Task<IActionResult> GetAllAnimal(
            [FromQuery] Guid? tipoUso, 
            [FromQuery] string sexo, 
            [FromQuery] Guid[] categoria, 
            [FromQuery] Guid? parto = null, 
            [FromQuery] string cobertura = "0",
            [FromQuery] string filtroAnimais = "R")
        {
            try
            {
                if (string.IsNullOrEmpty(cobertura) || cobertura == "null") 
                {
                    cobertura = "0";
                }

                int.TryParse(cobertura, out int situacaoCobertura);
                var retorno = await _service.GetAllAnimal(
                    GetIdPropriedade(),
                    tipoUso ,
                    sexo ,
                    categoria ,
                    parto ,
                    situacaoCobertura,
                    filtroAnimais);
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status: 1, message: "OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Cadastrar um novo Animal
        /// </xdoc>
        /// <response code="200">Animal salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/Animal")]
        public async Task<IActionResult> CreateAnimal(
            CreateAnimalDto dto)
        {
            try
            {
                var retorno = await _service.CreateAnimal(GetIdPropriedade(), dto, LoggedInUserId());
                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }

        /// <xdoc>
        /// Consulta de um Animal por Id
        /// </xdoc>
        /// <response code="200">
        /// Lista um Animal por Id
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Animal/{id:Guid}")]
        public async Task<IActionResult> GetByIdAnimal(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdAnimal(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Excluir Animal
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/Animal/{id:Guid}")]
        public async Task<IActionResult> DeleteAnimal(
            [FromRoute] [Required] Guid id)
        {
            try
            {
                await _service.DeleteAnimal(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar informações do animal
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/Animal/{id:Guid}")]
        public async Task<IActionResult> UpdateAnimal(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdateAnimalDto dto)
        {
            try
            {
                await _service.Update(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(null, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Mover animais
        /// </xdoc>
        /// <response code="200">Animais movidos com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/MoverAnimais")]
        public async Task<IActionResult> MoverAnimais(
            [FromBody] [Required] MoverAnimaisDto dto)
        {
            try
            {
                var retorno = await _service.MoverAnimais(dto, LoggedInUserId());

                return Ok(new DefaultResponse(retorno, new Response(1,"Os animais foram movidos com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Listar os partos da fêmea
        /// </xdoc>
        /// <response code="200">Lista os partos da fêmea</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Animal/getTemPartoFemea/{cod_femea:Guid}")]
        public async Task<IActionResult> GetTemPartoFemea(
            [FromRoute] [Required] Guid cod_femea)
        {
            try
            {
                var retorno = await _service.GetTemPartoFemea(cod_femea);

                return Ok(new DefaultPaginatedResponse(retorno, new Response(1,"OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Brinco */

        /// <xdoc>
        /// Listar todos os Brinco
        /// </xdoc>
        /// <response code="200">
        /// Lista todos os Brinco de um Animal
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Brinco/{id}/Animal/{rowId:Guid}")]
        public async Task<IActionResult> GetBrinco(
            [FromRoute] [Required] string id,
            [FromRoute] [Required] Guid rowId)
        {
            try
            {
                var retorno = await _service.GetBrinco(id, rowId, GetIdPropriedade()); 
                return Ok(retorno);
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /* Semen */

        /// <xdoc>
        /// Listar todos os Semen
        /// </xdoc>
        /// <response code="200">
        /// Listar todos os Semen
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Semen")]
        public async Task<IActionResult> GetAllSemen()
        {
            try
            {
                var retorno = await _service.GetAllSemen(GetIdPropriedade()); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Alterar informações do Semen
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/Semen/{id:Guid}")]
        public async Task<IActionResult> UpdateSemen(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdateSemenDto dto)
        {
            try
            {
                var retorno = await _service.UpdateSemen(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Excluir Semen
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/Semen/{id:Guid}")]
        public async Task<IActionResult> DeleteSemen(
            [FromRoute] [Required] Guid id)
        {
            try
            {
                await _service.DeleteSemen(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Cadastrar um novo Semen
        /// </xdoc>
        /// <response code="200">Registro salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/Semen")]
        public async Task<IActionResult> CreateSemen(
            [FromBody] [Required] CreateSemenDto dto)
        {
            try
            {
                var retorno = await _service.CreateSemen(GetIdPropriedade(), dto, LoggedInUserId());
                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Retorna a Semen selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna o Semen selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Semen/{id:Guid}")] 
        public async Task<IActionResult> GetByIdSemen(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdSemen(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Situação Coberttura */

        /// <xdoc>
        /// Listar todos os Situação Cobertura
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Situação Cobertura
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/SituacaoCobertura")]
        public async Task<IActionResult> GetAllSituacaoCobertura()
        {
            try
            {
                var retorno = await _service.GetAllSituacaoCobertura(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }

        /* Cobertura */


        /// <xdoc>
        /// Listar todos os Cobertura a Parir
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Cobertura a Parir
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Cobertura/AParir")]
        public async Task<IActionResult> GetAParir()
        {
            try
            {
                var retorno = await _service.GetAParir(GetIdPropriedade()); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Listar todos os Cobertura Paridas
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos as Coberturas Paridas
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Cobertura/Paridas")]
        public async Task<IActionResult> GetParidas()
        {
            try
            {
                var retorno = await _service.GetParidas(GetIdPropriedade()); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Desfazer a Cobertura e Cria nova Cobertura
        /// </xdoc>
        /// <response code="200">
        /// Desfazer a Cobertura e Cria nova Cobertura
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/Cobertura/DesfazerCobertura")]
        public async Task<IActionResult> DesfazerCobertura(
            [FromBody] [Required] DesfazerCoberturaDto dto)
        {
            try
            {
                var retorno = await _service.DesfazerCobertura(dto, LoggedInUserId()); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <xdoc>
        /// Retorna a Situação Cobertura selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Situação Cobertura selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/SituacaoCobertura/{id:Guid}")] 
        public async Task<IActionResult> GetByIdSituacaoCobertura(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdSituacaoCobertura(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Consulta Cobertura
        /// </xdoc>
        /// <response code="200">
        /// Lista as Coberturas
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Cobertura")]
        public async Task<IActionResult> GetCoberturas(
            [FromQuery] string situacaoCobertura,
            [FromQuery] string aParir = "0")
        {
            try
            {

                if (string.IsNullOrEmpty(aParir) || aParir == "null" || aParir == "undefined" || aParir == null) 
                {
                    aParir = "0";
                }

                int.TryParse(aParir, out int _aParir);
                var retorno = await _service.GetCoberturaByPropriedade(GetIdPropriedade(), situacaoCobertura, _aParir);
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status: 1, message: "OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Apagar Cobertura
        /// </xdoc>
        /// <response code="200">
        /// Registro excluido com sucesso
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/Cobertura/{id:Guid}")] 
        public async Task<IActionResult> DeleteCobertura(
            [FromRoute] [Required] Guid id)
        {
            try
            {
                await _service.DeleteCobertura(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar uma Cobertura
        /// </xdoc>
        /// <response code="200">
        /// Evento salvo com sucesso
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/Cobertura/{id:Guid}")]
        public async Task<IActionResult> UpdateCobertura(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdateCoberturaDto dto)
        {
            try
            {
                var retorno = await _service.UpdateCobertura(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi alterado com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        

        /// <xdoc>
        /// Inseri uma Cobertura
        /// </xdoc>
        /// <response code="200">
        /// Evento salvo com sucesso
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/Cobertura")]
        public async Task<IActionResult> CreateCobertura(
            [FromBody] [Required] CreateCoberturaDto dto)
        {
            try
            {
                var retorno = await _service.CreateCobertura(dto, LoggedInUserId());
                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
        /// <xdoc>
        /// Retorna a Cobertura selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Cobertura selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Cobertura/{id:Guid}")] 
        public async Task<IActionResult> GetByIdCobertura(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdCobertura(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /* Parto */

        /// <xdoc>
        /// Listar todos os Parto
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos .
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Parto")]
        public async Task<IActionResult> GetAllParto()
        {
            try
            {
                var retorno = await _service.GetAllParto(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a Parto selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Parto selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Parto/{id:Guid}")] 
        public async Task<IActionResult> GetByIdParto(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdParto(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar um Parto
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/Parto/{id:Guid}")]
        public async Task<IActionResult> UpdateParto(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdatePartoDto dto)
        {
            try
            {
                var retorno = await _service.UpdateParto(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Excluir Parto
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/Parto/{id:Guid}")]
        public async Task<IActionResult> DeleteParto(
            Guid id)
        {
            try
            {
                await _service.DeleteParto(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Tanque */

        /// <xdoc>
        /// Listar todos os Tanque
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos .
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Tanque")]
        public async Task<IActionResult> GetAllTanque()
        {
            try
            {
                var retorno = await _service.GetAllTanque(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a Tanque selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Tanque selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Tanque/{id:Guid}")] 
        public async Task<IActionResult> GetByIdTanque(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdTanque(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Controleleiteiro */

        /// <xdoc>
        /// Listar todos os ControleLeiteiro
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos.
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/ControleLeiteiro")]
        public async Task<IActionResult> GetAllControleLeiteiro(
            [FromQuery] string x,
            [FromQuery] string date)
        {
            try
            {
                var retorno = await _service.GetAllControleLeiteiro(GetIdPropriedade(), date); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }

        /// <xdoc>
        /// Listar Datas de "Lançamentos"
        /// </xdoc>
        /// <response code="200">Listar Datas de "Lançamentos"</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/ControleLeiteiro/getControleLeiteiroLancDates")]
        public async Task<IActionResult> GetControleLeiteiroLancDates()
        {
            try
            {
                var retorno = await _service.GetControleLeiteiroLancDates(GetIdPropriedade());
                
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status: 1, message: "OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }

        /// <xdoc>
        /// Retorna o ControleLeiteiro selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna o ControleLeiteiro selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/ControleLeiteiro/{id:Guid}")] 
        public async Task<IActionResult> GetByIdControleLeiteiro(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdControleLeiteiro(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar um ControleLeiteiro
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/ControleLeiteiro/{id:Guid}")]
        public async Task<IActionResult> UpdateControleLeiteiro(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdateControleLeiteiroDto dto)
        {
            try
            {
                await _service.UpdateControleLeiteiro(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(dto, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Excluir ControleLeiteiro
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/ControleLeiteiro/{id:Guid}")]
        public async Task<IActionResult> DeleteControleLeiteiro(
            Guid id)
        {
            try
            {
                await _service.DeleteControleLeiteiro(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Analise Leite */

        /// <xdoc>
        /// Listar todos os AnaliseLeite
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos.
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/AnaliseLeite")]
        public async Task<IActionResult> GetAllAnaliseLeite()
        {
            try
            {
                var retorno = await _service.GetAllAnaliseLeite(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a AnaliseLeite selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a AnaliseLeite selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/AnaliseLeite/{id:Guid}")] 
        public async Task<IActionResult> GetByIdAnaliseLeite(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdAnaliseLeite(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar um AnaliseLeite
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/AnaliseLeite/{id:Guid}")]
        public async Task<IActionResult> UpdateAnaliseLeite(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdateAnaliseLeiteDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var retorno = await _service.UpdateAnaliseLeite(id, dto, LoggedInUserId());
        
                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Inseri um AnaliseLeite
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/AnaliseLeite")]
        public async Task<IActionResult> CreateAnaliseLeite(
            [FromBody] [Required] CreateAnaliseLeiteDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var retorno = await _service.CreateAnaliseLeite(dto, GetIdPropriedade());
                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Excluir AnaliseLeite
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/AnaliseLeite/{id:Guid}")]
        public async Task<IActionResult> DeleteAnaliseLeite(
            [FromRoute] [Required] Guid id)
        {
            try
            {
                await _service.DeleteAnaliseLeite(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* CMT */

        /// <xdoc>
        /// Listar todos os CMT
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos.
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Cmt")]
        public async Task<IActionResult> GetAllCMT()
        {
            try
            {
                var retorno = await _service.GetAllCMT(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Inseri um CMT
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/Cmt")]
        public async Task<IActionResult> CreateCMT(
            [FromBody] [Required] CreateCMTDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var retorno = await _service.CreateCMT(dto);
                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <xdoc>
        /// Alterar um CMT
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/Cmt/{id:Guid}")]
        public async Task<IActionResult> UpdateCMT(
            [FromBody] [Required] UpdateCMTDto dto,
            [FromRoute] [Required] Guid id)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var retorno = await _service.UpdateCMT(dto, id);
        
                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Retorna o CMT selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna o CMT selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Cmt/{id:Guid}")] 
        public async Task<IActionResult> GetByIdCMT(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdCMT(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Retorna o CMT da AnaliseLeite selecionada
        /// </xdoc>
        /// <response code="200">
        /// Retorna o CMT da AnaliseLeite selecionada
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Cmt/ByAnaliseLeite/{id:Guid}")] 
        public async Task<IActionResult> GetCmtByAnaliseLeite(
            [FromRoute] [Required] Guid id)
        {
            try
            {
                var retorno = await _service.GetCmtByAnaliseLeite(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Secagem */


        /// <xdoc>
        /// Listar todos os Secagem
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos.
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Secagem")]
        public async Task<IActionResult> GetAllSecagem()
        {
            try
            {
                var retorno = await _service.GetAllSecagem(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Inseri um Secagem
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/Secagem")]
        public async Task<IActionResult> CreateSecagem(
            [FromBody] CreateSecagemDto animais)
        {
            try
            {
                await _service.CreateSecagem(animais, LoggedInUserId());
                return Ok(new DefaultPaginatedResponse(null, new Response(1,"Os animais foram movidos com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <xdoc>
        /// Listar Secagem por Id
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos.
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Secagem/Get/{id:Guid}")]
        public async Task<IActionResult> GetAllSecagemByIdPropriedade(
            Guid id)
        {
            try
            {
                var retorno = await _service.GetAllSecagemByIdPropriedade(id); 
                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Excluir Secagem
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/Secagem/Delete/{id:Guid}")]
        public async Task<IActionResult> DeleteSecagem(
            [FromRoute] [Required] Guid id)
        {
            try
            {
                await _service.DeleteSecagem(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Tipo Evento Sanitario */


        /// <xdoc>
        /// Listar todos os Tipo Evento Sanitario
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos.
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/TipoEventoSanitario")]
        public async Task<IActionResult> GetAllTipoEventoSanitario()
        {
            try
            {
                var retorno = await _service.GetAllTipoEventoSanitario(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Inseri um Tipo Evento Sanitario
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/TipoEventoSanitario")]
        public async Task<IActionResult> CreateTipoEventoSanitario(
            [FromBody] [Required] CreateTipoEventoSanitarioDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var retorno = await _service.CreateTipoEventoSanitario(dto, GetIdPropriedade());
                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar um Tipo Evento Sanitario
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/TipoEventoSanitario/{id:Guid}")]
        public async Task<IActionResult> UpdateTipoEventoSanitario(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdateTipoEventoSanitarioDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var retorno = await _service.UpdateTipoEventoSanitario(id, dto);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Excluir Tipo Evento Sanitario
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/TipoEventoSanitario/{id:Guid}")]
        public async Task<IActionResult> DeleteTipoEventoSanitario(
            [FromRoute] [Required] Guid id)
        {
            try
            {
                await _service.DeleteTipoEventoSanitario(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Retorna o Tipo Evento Sanitario selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Tipo Evento Sanitario selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/TipoEventoSanitario/{id:Guid}")] 
        public async Task<IActionResult> GetByIdTipoEventoSanitario(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdTipoEventoSanitario(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Evento Sanitario */

        /// <xdoc>
        /// Listar todos os Evento Sanitario
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos.
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/EventoSanitario")]
        public async Task<IActionResult> GetAllEventoSanitario()
        {
            try
            {
                var retorno = await _service.GetAllEventoSanitario(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Inseri um Evento Sanitario
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/EventoSanitario")]
        public async Task<IActionResult> CreateEventoSanitario(
            [FromBody] [Required] EventoSanitarioReturnDto dto)
        {
            try
            {
                var retorno = await _service.CreateEventoSanitario(dto, LoggedInUserId());
                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Retorna a EventoSanitario selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a EventoSanitario selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/EventoSanitario/{id:Guid}")] 
        public async Task<IActionResult> GetByIdEventoSanitario(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdEventoSanitario(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar um Evento Sanitario
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/EventoSanitario/{id:Guid}")]
        public async Task<IActionResult> UpdateEventoSanitario(Guid id, 
            [FromBody] EventoSanitarioReturnDto dto)
        {
            try
            {
                await _service.UpdateEventoSanitario(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(1, new Response(1,"Evento alterado com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Excluir EventoSanitario
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/EventoSanitario/{id:Guid}")]
        public async Task<IActionResult> DeleteEventoSanitario(Guid id)
        {
            try
            {
                await _service.DeleteEventoSanitario(id, LoggedInUserId());
                return Ok(new DefaultResponse(1, new Response(1,"Evento alterado com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Pexagem */

        /// <xdoc>
        /// Listar Datas de "Lançamentos"
        /// </xdoc>
        /// <response code="200">Listar Datas de "Lançamentos"</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Pesagem/getPesagemLancDates")]
        public async Task<IActionResult> getPesagemLancDates()
        {
            try
            {
                var retorno = await _service.LancamentosPesagens(GetIdPropriedade());
                
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status: 1, message: "OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Listar todos os Pesagem
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos.
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Pesagem")]
        public async Task<IActionResult> GetAllPesagem(
            [FromQuery] string x,
            [FromQuery] string date)
        {
            try
            {
                var retorno = await _service.GetAllPesagem(GetIdPropriedade(), date); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a Pesagem selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a Pesagem selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Pesagem/{id:Guid}")] 
        public async Task<IActionResult> GetByIdPesagem(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdPesagem(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Alterar um Pesagem
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPut]
        [Route("api/Pesagem/{id:Guid}")]
        public async Task<IActionResult> UpdatePesagem(
            [FromRoute] [Required] Guid id,
            [FromBody] [Required] UpdatePesagemDto dto)
        {
            try
            {
                await _service.UpdatePesagem(id, dto, LoggedInUserId());

                return Ok(new DefaultResponse(null, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Excluir Pesagem
        /// </xdoc>
        /// <response code="200">Registro excluido com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpDelete]
        [Route("api/Pesagem/{id:Guid}")]
        public async Task<IActionResult> DeletePesagem(
            [FromRoute] [Required] Guid id)
        {
            try
            {
                await _service.DeletePesagem(id, LoggedInUserId());
                return Ok(new DefaultResponse(null, new Response(1,"O registro foi excluído com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Motivo Movimentação */

        /// <xdoc>
        /// Listar todos os Motivo Movimentação
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Motivo Movimentação
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MotivoMovimentacao")]
        public async Task<IActionResult> GetAllMotivoMovimentacao()
        {
            try
            {
                var retorno = await _service.GetAllMotivoMovimentacao(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna o Motivo Movimentação selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna o Motivo Movimentação selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MotivoMovimentacao/{id:Guid}")] 
        public async Task<IActionResult> GetByIdMotivoMovimentacao(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdMotivoMovimentacao(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Movimentação Animal */

        /// <xdoc>
        /// Listar todos os Movimentacao Animal
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Movimentacao Animal
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MovimentacaoAnimal")]
        public async Task<IActionResult> GetAllMovimentacaoAnimal()
        {
            try
            {
                var retorno = await _service.GetAllMovimentacaoAnimal(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Alterar um MovimentacaoAnimal
        /// </xdoc>
        /// <response code="200">Evento salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/MovimentacaoAnimal")]
        public async Task<IActionResult> UpdateAbateAnimal(
            [FromBody] [Required] UpdateAbateAnimalDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var retorno = await _service.UpdateAbateAnimal(dto);

                return Ok(new DefaultResponse(retorno, new Response(1,"O registro foi salvo com sucesso!")));
            }
            catch (Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /// <xdoc>
        /// Retorna a MovimentacaoAnimal selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a MovimentacaoAnimal selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MovimentacaoAnimal/{id:Guid}")] 
        public async Task<IActionResult> GetByIdMovimentacaoAnimal(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdMovimentacaoAnimal(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Movimentação Animal Motivo */

        /// <xdoc>
        /// Listar todos os Movimentacao Animal Motivo
        /// </xdoc>
        /// <response code="200">
        /// Lista Todos Movimentacao Animal Motivo
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MovimentacaoAnimalMotivo")]
        public async Task<IActionResult> GetAllMovimentacaoAnimalMotivo()
        {
            try
            {
                var retorno = await _service.GetAllMovimentacaoAnimalMotivo(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a MovimentacaoAnimalMotivo selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a MovimentacaoAnimalMotivo selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MovimentacaoAnimalMotivo/{id:Guid}")] 
        public async Task<IActionResult> GetByIdMovimentacaoAnimalMotivo(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdMovimentacaoAnimalMotivo(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Motivo Aborto */

        /// <xdoc>
        /// Listar todos os Motivo Aborto
        /// </xdoc>
        /// <response code="200">
        /// Lista de Todos os Motivo Aborto
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MotivoAborto")]
        public async Task<IActionResult> GetAllMotivoAborto()
        {
            try
            {
                var retorno = await _service.GetAllMotivoAborto(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }

        /// <xdoc>
        /// Retorna a MotivoAborto selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a MotivoAborto selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MotivoAborto/{id:Guid}")] 
        public async Task<IActionResult> GetByIdMotivoAborto(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdMotivoAborto(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Aborto */

        /// <xdoc>
        /// Listar todos os Aborto
        /// </xdoc>
        /// <response code="200">
        /// Listar todos os Aborto
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Aborto")]
        public async Task<IActionResult> GetAllAborto()
        {
            try
            {
                var retorno = await _service.GetAllAborto(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Cadastrar um novo Aborto
        /// </xdoc>
        /// <response code="200">Aborto salvo com sucesso</response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpPost]
        [Route("api/Aborto")]
        public async Task<IActionResult> CreateAborto(
            [FromBody] [Required] AbortoPostDto dto)
        {
            try
            {
                dto.SetUser(LoggedInUserId());
                var retorno = await _service.CreateAborto(dto);
                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"O registro foi salvo com sucesso!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna o AbortoReturnDto selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna o AbortoReturnDto selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/Aborto/{id:Guid}")] 
        public async Task<IActionResult> GetByIdAborto(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdAborto(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }


        /* Motivos Aborto */

        /// <xdoc>
        /// Listar todos os MotivosAborto
        /// </xdoc>
        /// <response code="200">
        /// Listar todos os MotivosAborto
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MotivosAborto")]
        public async Task<IActionResult> GetAllMotivosAborto()
        {
            try
            {
                var retorno = await _service.GetAllMotivosAborto(); 
                return Ok(new DefaultPaginatedResponse(retorno, new Response(status:1, message:"OK!")));
            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }

        }


        /// <xdoc>
        /// Retorna a MotivosAborto selecionado
        /// </xdoc>
        /// <response code="200">
        /// Retorna a MotivosAborto selecionado
        /// </response>
        /// <response code="500">Erro inesperado no sistema</response>
        [HttpGet]
        [Route("api/MotivosAborto/{id:Guid}")] 
        public async Task<IActionResult> GetByIdMotivosAborto(Guid id)
        {
            try
            {
                var retorno = await _service.GetByIdMotivosAborto(id);

                return Ok(new DefaultResponse(retorno, new Response(status:1, message:"OK!")));

            }
            catch(Exception ex)
            {
                return BadRequest(new DefaultResponse(ex.Message));
            }
        }
    }
}
