/*
 * Holds the repositories that the other parts of the partial PropriedadeService class share. The
 * primary constructor receives twelve repositories, and each one is stored unchanged in a readonly
 * field. The update, area and query code reads these fields instead of the constructor parameters.
 * Every method of the class therefore works against the same repository instances for the lifetime
 * of the service.
 */
using SolvoRa.Application.Dtos.Common;
using SolvoRa.Application.Dtos.Propriedade;
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Application.Requests.Propriedade;
using SolvoRa.Domain.Entities;
using SolvoRa.Domain.Entities.Common;
using SolvoRa.Domain.Entities.Propriedade;
using SolvoRa.Domain.Entities.Usuario;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;
using System.Linq.Expressions;

namespace SolvoRa.Application.Services
{
    public partial class PropriedadeService(
        IPropriedadeRepository repository,
        IPropriedadeTecnicoRepository propriedadeTecnicoRepository,
        IPropriedadeUsuarioRepository propriedadeUsuarioRepository,
        IPropriedadeAtividadeRepository propriedadeAtividadeRepository,
        IPropriedadeCulturaSecundariaRepository propriedadeCulturaSecundariaRepository,
        IPropriedadeAreaRepository propriedadeAreaRepository,
        ICaracteristicaRepository caracteristicaRepository,
        ILotePropriedadeRepository lotePropriedadeRepository,
        ILoteRepository LoteRepository,
        ILogSolicitacaoArquivoRepository logSolicitacaoArquivoRepository,
        IEscolaridadeRepository escolaridadeRepository,
        IUsuarioRepository usuarioRepository) : IPropriedadeService
    {
        /// <summary>
        /// Main property repository. Update and UpdatePropriedade use it to look up properties, and
        /// UpdatePropriedadebasicas uses its Context to open the transaction for the basic fields.
        /// </summary>
        private readonly IPropriedadeRepository _repository = repository;
        /// <summary>
        /// Holds the property-technician links. GetPropriedadeTecnico reads them and
        /// FinalizarVinculo edits them.
        /// </summary>
        private readonly IPropriedadeTecnicoRepository _propriedadeTecnicoRepository = propriedadeTecnicoRepository;
        /// <summary>
        /// Property-user links. The duplicate-producer check reads them, and UpdateUsuarios saves
        /// soft deletions through its Context.
        /// </summary>
        private readonly IPropriedadeUsuarioRepository _propriedadeUsuarioRepository = propriedadeUsuarioRepository;
        private readonly IPropriedadeAtividadeRepository _propriedadeAtividadeRepository = propriedadeAtividadeRepository;
        private readonly IPropriedadeCulturaSecundariaRepository _propriedadeCulturaSecundariaRepository = propriedadeCulturaSecundariaRepository;
        private readonly IPropriedadeAreaRepository _propriedadeAreaRepository = propriedadeAreaRepository;
        private readonly ICaracteristicaRepository _caracteristicaRepository = caracteristicaRepository;
        private readonly ILotePropriedadeRepository _lotePropriedadeRepository = lotePropriedadeRepository;
        /// <summary>
        /// The name keeps its capital L, as it stands.
        /// </summary>
        private readonly ILoteRepository _LoteRepository = LoteRepository;
        private readonly ILogSolicitacaoArquivoRepository _logSolicitacaoArquivoRepository = logSolicitacaoArquivoRepository;
        private readonly IEscolaridadeRepository _escolaridadeRepository = escolaridadeRepository;
        private readonly IUsuarioRepository _usuarioRepository = usuarioRepository;

    }
}
