// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System;
using System.Collections.Generic;
using System.Linq;
using MastercamExtensions.Infrastructure.ViewModels;
using Prism.Events;

namespace MastercamExtensions.Infrastructure.Services.ApplicationOptions
{
    /// <summary>
    /// A page of the options tree: its title, the option object it edits, the type of the view
    /// model that shows it, and the pages under it.
    /// </summary>
    public class ApplicationOptionsCategory
    {
        public ApplicationOptionsCategory(string title, object value, Type viewModelType)
        {
            Title = title;
            Value = value;
            ViewModelType = viewModelType;
        }

        public string Title { get; }

        public object Value { get; }

        public Type ViewModelType { get; }

        public IList<ApplicationOptionsCategory> Categories { get; } = new List<ApplicationOptionsCategory>();
    }

    /// <summary>
    /// The host's options pages and the option objects behind them.
    /// </summary>
    public interface IApplicationOptionsManager
    {
        /// <summary>
        /// The top of the options tree.
        /// </summary>
        ApplicationOptionsCategory RootCategory { get; }

        /// <summary>
        /// A page over a new option object of <typeparamref name="TModel"/>, shown by a view model
        /// of <typeparamref name="TViewModel"/>; it is in the tree once added to a category there.
        /// </summary>
        ApplicationOptionsCategory CreateOptionsCategory<TModel, TViewModel>(string title) where TModel : new();

        /// <summary>
        /// The option object of the given type that a page of the tree holds, or null.
        /// </summary>
        T Find<T>() where T : class;
    }

    /// <summary>
    /// The options tree; storing the options between runs is the host's and is not done here.
    /// </summary>
    public class ApplicationOptionsManager : IApplicationOptionsManager
    {
        public ApplicationOptionsCategory RootCategory { get; } = new ApplicationOptionsCategory(string.Empty, null, null);

        public ApplicationOptionsCategory CreateOptionsCategory<TModel, TViewModel>(string title) where TModel : new()
        {
            return new ApplicationOptionsCategory(title, new TModel(), typeof(TViewModel));
        }

        public T Find<T>() where T : class
        {
            return Flatten(RootCategory).Select(category => category.Value).OfType<T>().FirstOrDefault();
        }

        private static IEnumerable<ApplicationOptionsCategory> Flatten(ApplicationOptionsCategory category)
        {
            return new[] { category }.Concat(category.Categories.SelectMany(Flatten));
        }
    }

    /// <summary>
    /// Published by the host with the option object whose page the user has applied.
    /// </summary>
    public class ApplicationOptionsUpdatedEvent : PubSubEvent<object>
    {
    }

    /// <summary>
    /// Names the stored option that a property holds.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class OptionIdAttribute : Attribute
    {
        public OptionIdAttribute(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }

    /// <summary>
    /// The view model of an options page over its option object.
    /// </summary>
    public class ApplicationOptionsViewModel : ViewModelBase
    {
        public ApplicationOptionsViewModel(object model)
        {
            ModelObject = model;
        }
    }
}
