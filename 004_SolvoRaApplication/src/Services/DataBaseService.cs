/*
 * Passes a user name to the DataBase repository's DbInitializer and rethrows any failure as an
 * Exception whose message names this method, keeping the original exception as its inner
 * exception.
 */
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Application.Services
{
    public class DataBaseService
    {
        private readonly IRepository<DataBase> _repository;

        public DataBaseService(IRepository<DataBase> repository)
        {
            _repository = repository;
        }

        public async Task SetConnectionString(string userName)
        {
            try
            {
                await _repository.DbInitializer(userName);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro em DataBaseService - SetConnectionString: " + ex.Message, ex);
            }
        }
    }
}
