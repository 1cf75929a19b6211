/*
 * Entity holding only a Name, plus the audit fields inherited from EntityBase.
 */
namespace SolvoRa.Domain.Entities
{
    public class DataBase : EntityBase
    {
        public string Name { get; set; } = null!;
    }
}
