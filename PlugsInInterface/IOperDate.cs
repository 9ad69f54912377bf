/*
 * Contract that maps one ServiceInfo to another, plus a parameterless action and an integer
 * priority.
 */
namespace PlugsInInterface
{
    public interface IOperDate
    {
        ServiceInfo operdate(ServiceInfo s);

        void Opertion();

        int getPriority();
    }
}
