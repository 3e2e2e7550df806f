// Stand-in for Microsoft.Practices.ServiceLocation (Common Service Locator 1.x): the static
// ServiceLocator the view models resolve through. MvvmLightLibsStd10's SimpleIoc implements no
// IServiceLocator (its ISimpleIoc has no GetInstance), so the provider hands out the SimpleIoc
// itself and callers use its GetInstance<T>().
using System;
using GalaSoft.MvvmLight.Ioc;

namespace Microsoft.Practices.ServiceLocation
{
    public static class ServiceLocator
    {
        static Func<SimpleIoc> provider;

        public static void SetLocatorProvider(Func<SimpleIoc> newProvider)
        {
            provider = newProvider;
        }

        public static SimpleIoc Current
        {
            get { return provider(); }
        }
    }
}
