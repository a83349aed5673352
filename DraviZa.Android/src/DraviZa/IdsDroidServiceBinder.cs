/*
 * Binder that carries the service object, so a bound client in the same process can use the
 * service directly.
 */
using Android.OS;

namespace DraviZa
{
    public class IdsDroidServiceBinder : Binder
    {
        public IdsDroidService Service { get; }

        public IdsDroidServiceBinder(IdsDroidService service)
        {
            Service = service;
        }
    }
}
