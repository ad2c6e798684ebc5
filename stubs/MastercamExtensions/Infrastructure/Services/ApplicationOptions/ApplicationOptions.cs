// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System;
using MastercamExtensions.Infrastructure.ViewModels;

namespace MastercamExtensions.Infrastructure.Services.ApplicationOptions
{
    /// <summary>
    /// The host's options pages and the option objects behind them.
    /// </summary>
    public interface IApplicationOptionsManager
    {
        /// <summary>
        /// The option object of the given type.
        /// </summary>
        T Find<T>() where T : class;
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
