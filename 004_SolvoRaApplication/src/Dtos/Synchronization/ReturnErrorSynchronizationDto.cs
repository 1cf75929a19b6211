/*
 * Adds MessagesDto detail to a synchronization result; usable wherever the base type is.
 */
namespace SolvoRa.Application.Dtos.Synchronization
{
    public  class ReturnErrorSynchronizationDto : ReturnSynchronizationDto
    {
        public MessagesDto Messages { get; set; }
    }
}
