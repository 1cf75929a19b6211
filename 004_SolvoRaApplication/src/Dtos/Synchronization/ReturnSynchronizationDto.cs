/*
 * Untyped synchronization result: a success flag, any Data payload and a message text.
 */
namespace SolvoRa.Application.Dtos.Synchronization
{
    public  class ReturnSynchronizationDto
    {
        public bool Success { get; set; }
        public object Data { get; set; }
        public string Message { get; set; }
    }
}
