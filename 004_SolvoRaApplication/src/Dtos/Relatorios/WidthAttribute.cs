/*
 * Internal holder for a width string given at construction; the value stays settable afterwards.
 */
namespace SolvoRa.Application.Dtos.Relatorios
{
    internal class WidthAttribute 
    {
        public WidthAttribute(string width)
        {
            Width = width;
        }

        public string Width { get; set; }
    }
}
