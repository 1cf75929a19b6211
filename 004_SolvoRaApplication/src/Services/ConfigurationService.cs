/*
 * Returns the connection string held by the injected DataBase repository, passing it through
 * unchanged with no lookup or caching of its own.
 */
using SolvoRa.Application.Interfaces.Repositories;
using SolvoRa.Application.Interfaces.Services;
using SolvoRa.Domain.Entities;

namespace SolvoRa.Application.Services;

public class ConfigurationService : IConfigurationService
{
  private readonly IRepository<DataBase> _repository;

  public ConfigurationService(IRepository<DataBase> repository)
  {
    _repository = repository;
  }

  public string GetConnectionString()
  {
    return _repository.ConnectionString;
  }
}
