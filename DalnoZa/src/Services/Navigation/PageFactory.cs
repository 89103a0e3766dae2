/*
 * Builds a page for a view model type by reflection. The view type comes from a ViewTypeAttribute
 * on the view model or, failing that, from the convention of replacing "ViewModel" with "View" in
 * the full type name. The view is created with its parameterless constructor, and the view model
 * is resolved through ServiceLocator. An optional Init method is then invoked with the parameter,
 * and the view model becomes the page's BindingContext. SetNavigator reads that BindingContext, so
 * it only works on pages that Create has already returned.
 */
using System;
using System.Reflection;
using DalnoZa.Views;
using Xamarin.Forms;

namespace DalnoZa.Services.Navigation
{
    public static class PageFactory
    {
        public static Page Create<TViewModel>(object parameter = null) where TViewModel : class
        {
            return Create(typeof(TViewModel), parameter);
        }

        public static Page Create(Type viewModelType, object parameter = null)
        {
            try
            {
                TypeInfo vmTypeInfo = viewModelType.GetTypeInfo();
                TypeInfo vTypeInfo = typeof(Page).GetTypeInfo();

                Page view = GetViewInstanceForViewType(viewModelType);
                var viewModel = ServiceLocator.Current.Resolve(viewModelType);
                // Init is looked up before it runs, so a parameter without a matching Init
                // overload throws before the view model is bound.
                var init = GetInitDelegate(parameter, viewModelType);

                // With no parameter and no parameterless Init, init is null and no initialisation
                // runs.
                init?.Invoke(viewModel, null);

                view.BindingContext = viewModel;

                return view;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private static Page GetViewInstanceForViewType(Type viewModelType)
        {
            return (Page)Activator.CreateInstance(GetViewTypeForViewModelType(viewModelType));
        }

        private static Type GetViewTypeForViewModelType(Type viewModelType)
        {
            // The attribute is read only from the type itself, not from its base classes, and it
            // overrides the naming convention.
            var viewTypeAttribute =
                (ViewTypeAttribute) viewModelType.GetCustomAttribute(typeof(ViewTypeAttribute), false);
            if (viewTypeAttribute != null)
            {
                return viewTypeAttribute.ViewType;
            }
            
            string viewModelTypeName = viewModelType.FullName;
            // LastIndexOf picks the final occurrence, so "App.ViewModels.LoginViewModel" becomes
            // "App.ViewModels.LoginView" and the earlier "ViewModels" namespace segment is kept.
            int lastIndex = viewModelTypeName.LastIndexOf("ViewModel", StringComparison.Ordinal);

            if (lastIndex == -1)
            {
                throw new Exception(
                    "Convention requires that view model class must end in 'ViewModel'. Class: " +
                    viewModelTypeName);
            }

            string viewTypeName = viewModelTypeName.Remove(lastIndex, "ViewModel".Length)
                .Insert(lastIndex, "View");
            // This name carries no assembly, so Type.GetType searches only the calling assembly
            // and the core library.
            Type viewType = Type.GetType(viewTypeName);

            if (viewType == null)
            {
                throw new Exception(
                    $"Unable to find view of type '{viewTypeName}' for view model '{viewModelTypeName}'");
            }

            return viewType;
        }

        private static Action<object, object> GetInitDelegate(object parameter, Type type)
        {
            if(parameter == null)
            {
                // GetRuntimeMethod finds only public methods, so a non-public Init is treated as
                // absent.
                var methodInfo = type.GetRuntimeMethod("Init", new Type[] {  });

                if(methodInfo == null)
                {
                    return null;
                }

                return (vm, _) =>
                {
                    methodInfo.Invoke(vm, null);
                };
            }
            else
            {
                // The Init overload is looked up by the runtime type of the parameter, not by a
                // declared type.
                var methodInfo  = type.GetRuntimeMethod("Init", new Type[] { parameter.GetType() });

                if(methodInfo == null)
                {
                    throw new Exception($"Expected 'Init' method to have parameter of type {parameter.GetType().FullName}");
                }

                return (vm, _) =>
                {
                    methodInfo.Invoke(vm, new object[] { parameter });
                };
            }
        }

        public static void SetNavigator(Page page, INavigator navigatorService)
        {
            // Pages whose BindingContext is not a BaseViewModel get no navigator.
            var viewModel = page.BindingContext as BaseViewModel;
            viewModel?.SetNavigator(navigatorService);
        }
    }
}
