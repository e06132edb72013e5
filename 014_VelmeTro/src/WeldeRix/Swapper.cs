/*
 * Exchanges two variables of any type through a temporary copy.
 */
namespace WeldeRix
{
    public class Swapper<T>
    {
        public static void Swap(ref T value1, ref T value2)
        {
            T tmpTemp = value1;
            value1 = value2;
            value2 = tmpTemp;
        }
    }
}
