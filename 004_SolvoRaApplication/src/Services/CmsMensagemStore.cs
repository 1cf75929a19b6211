using SolvoRa.Domain.Entities.CentralMensagens;
using SolvoRa.Domain.Entities.Usuario;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SolvoRa.Application.Services
{
    /// <summary>
    /// Reads of the message centre over the context it is given.
    /// </summary>
    public class CmsMensagemStore
    {
        private readonly DbContext _context;

        public CmsMensagemStore(DbContext context)
        {
            _context = context;
        }

        /// <summary>
        /// The users that are recipients of messages of the group.
        /// </summary>
        public async Task<List<Usuario>> GetUsersByGrupoMensagemId(Guid codCmsGrupoMensagem)
        {
            var codUsuarios = _context.Set<CmsDestinatario>().AsNoTracking()
                .Where(w => w.DatExclusao == null && w.CodCmsMensagemNavigation.CodCmsGrupoMensagem == codCmsGrupoMensagem)
                .Select(s => s.CodUsuarioDestinatario);

            return await _context.Set<Usuario>().AsNoTracking()
                .Where(w => codUsuarios.Contains(w.RowId))
                .ToListAsync();
        }

        /// <summary>
        /// UTC offset in hours of the user's time. No user record holds a time zone; every user
        /// works on Brasília time (BrasiliaTime).
        /// </summary>
        public Task<int> GetTimeZoneByUserId(Guid idUser)
        {
            return Task.FromResult((int)Math.Round((BrasiliaTime.Now - DateTime.UtcNow).TotalHours));
        }
    }

    public static class DateTimeOffsetExtensions
    {
        /// <summary>
        /// The server time as the time at the given UTC offset in hours.
        /// </summary>
        public static DateTimeOffset ConvertHorarioServidorParaFusoHorario(this DateTimeOffset horarioServidor, int fusoHorario)
        {
            return horarioServidor.ToOffset(TimeSpan.FromHours(fusoHorario));
        }
    }
}
