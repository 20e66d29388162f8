/*
 * Declares an empty class, SetKHW, with only a parameterless constructor whose body does nothing.
 */
namespace Filamenteros
{
    class SetKHW
    {

        public SetKHW()
        {

        }
    }
}
