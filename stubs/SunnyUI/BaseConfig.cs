/*
 * Stand-in for Sunny.UI's settings base class (the SunnyUI package is not served here): one shared
 * instance of T, made on first use with T's defaults.
 */
namespace Sunny.UI
{
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }
}
