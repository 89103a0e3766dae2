/*
 * Updates an ObservableCollection in place to match a new list, so bound views get individual
 * removes, inserts and moves instead of a full replacement. Merge matches view models to models by
 * key. It drops view models whose key is gone, then walks the models in order, creating, moving
 * and updating view models until the collection follows model order. Sync does the same by
 * reference for a list of the same type: it replaces differing slots and trims the tail.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DalnoZa.Extensions
{
    public static class ObservableCollectionExtentions
    {
        /// <summary>
        /// Overload for view models with a parameterless constructor; each new one starts empty and
        /// is filled by the update delegate.
        /// </summary>
        public static void Merge<TViewModel, TModel, TKey>(this ObservableCollection<TViewModel> viewModels, IList<TModel> models, Func<TViewModel, TKey> viewModelKeySelector, Func<TModel, TKey> modelKeySelector, Action<TViewModel, TModel> viewModelUpdateDelegate) where TViewModel : class, new()
        {
            Merge(viewModels, models, viewModelKeySelector, modelKeySelector, (model) => new TViewModel(), viewModelUpdateDelegate);
        }

        public static void Merge<TViewModel, TModel, TKey>(this ObservableCollection<TViewModel> viewModels, IList<TModel> models, Func<TViewModel, TKey> viewModelKeySelector, Func<TModel, TKey> modelKeySelector, Func<TModel, TViewModel> viewModelFactoryDelegate, Action<TViewModel, TModel> viewModelUpdateDelegate) where TViewModel : class
        {
            if (models is null)
            {
                // A null list is treated as empty, so every view model is removed.
                models = Array.Empty<TModel>();
            }

            // Snapshot taken before any removal; ToDictionary throws if two view models share a
            // key, so existing keys must be distinct.
            var currentViewModels = viewModels.ToDictionary(viewModelKeySelector);

            var keys = models.Select(modelKeySelector).ToArray();

            // Stale view models are removed first, so the walk below sees only view models that
            // will remain.
            foreach (var id in currentViewModels.Keys.Except(keys))
            {
                var vm = currentViewModels[id];

                viewModels.Remove(vm);
            }

            var index = 0;
            foreach (var model in models)
            {
                var id = modelKeySelector(model);
                if (!currentViewModels.TryGetValue(id, out var vm))
                {
                    vm = viewModelFactoryDelegate(model);

                    viewModels.Insert(index, vm);
                }
                else
                {
                    // Every slot before index already holds a placed view model, so the search
                    // starts at index. Example: keys [A,B,C] merged with models [C,A,D]. B is
                    // removed, leaving [A,C]. C is found at 1 and moved to 0, giving [C,A]. A is
                    // already at 1. D is new and is inserted at 2.
                    int found;
                    for (found = index; found < viewModels.Count; found++)
                    {
                        if (viewModelKeySelector(viewModels[found]).Equals(id))
                        {
                            break;
                        }
                    }

                    if (found != index)
                    {
                        viewModels.Move(found, index);
                    }
                }

                // Runs for both new and existing view models, so each one is refreshed from its
                // model.
                viewModelUpdateDelegate(vm, model);

                index++;
            }
        }

        /// <summary>
        /// Comparison is by reference, so an equal but distinct instance still replaces the slot.
        /// </summary>
        public static void Sync<TViewModel>(this ObservableCollection<TViewModel> target, IList<TViewModel> source) where TViewModel : class
        {
            if (source is null)
            {
                source = Array.Empty<TViewModel>();
            }

            for (int x = 0; x < source.Count; x++)
            {
                var model = source[x];
                // Past the current end of target, items are appended instead of replaced.
                if (target.Count == x)
                {
                    target.Add(model);
                }
                else if (!ReferenceEquals(target[x], model))
                {
                    target[x] = model;
                }
            }

            // Trims from the end so the lower indexes stay valid. Example: a target of 4 and a
            // source of 2 remove index 3, then index 2.
            for (int x = target.Count - 1; x > source.Count - 1; x--)
            {
                target.RemoveAt(x);
            }
        }
    }
}
