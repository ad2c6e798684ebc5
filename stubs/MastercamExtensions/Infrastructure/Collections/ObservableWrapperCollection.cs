// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace MastercamExtensions.Infrastructure.Collections
{
    /// <summary>
    /// A read-only list of view models, one made by the factory for each model of the source,
    /// kept in step with the source's changes.
    /// </summary>
    public class ObservableWrapperCollection<TModel, TViewModel> : ReadOnlyObservableCollection<TViewModel>
    {
        private readonly IEnumerable<TModel> source;
        private readonly Func<TModel, TViewModel> factory;

        public ObservableWrapperCollection(IEnumerable<TModel> source, Func<TModel, TViewModel> factory)
            : base(new ObservableCollection<TViewModel>(source.Select(factory)))
        {
            this.source = source;
            this.factory = factory;
            if (source is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged += OnSourceChanged;
            }
        }

        private void OnSourceChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    for (var i = 0; i < e.NewItems.Count; i++)
                    {
                        Items.Insert(e.NewStartingIndex + i, factory((TModel)e.NewItems[i]));
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    for (var i = 0; i < e.OldItems.Count; i++)
                    {
                        Items.RemoveAt(e.OldStartingIndex);
                    }

                    break;
                default:
                    Items.Clear();
                    foreach (var model in source)
                    {
                        Items.Add(factory(model));
                    }

                    break;
            }
        }
    }
}
