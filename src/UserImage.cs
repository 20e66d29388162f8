/*
 * Holds a single Currency string and no behaviour; a plain data shape.
 */
namespace Filamenteros
{
    public class UserImage
    {
        public string Currency { get; set; }
    }
}
