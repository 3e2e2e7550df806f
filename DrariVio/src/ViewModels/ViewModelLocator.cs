/*
 * Registers the view models in SimpleIoc from a static constructor, which runs before any property
 * is read, and exposes them through ServiceLocator. Unkeyed GetInstance returns one shared
 * instance, so Main and Schedule keep their state across pages.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using Microsoft.Practices.ServiceLocation;

namespace DrariVio.ViewModels
{
    public class ViewModelLocator
    {
        public const string SchedulePageKey = "SchedulePage";

        static ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            SimpleIoc.Default.Register<MainViewModel>();

            SimpleIoc.Default.Register<ScheduleViewModel>();
        }

        public MainViewModel Main
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        public ScheduleViewModel Schedule
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ScheduleViewModel>();
            }
        }
    }
}
