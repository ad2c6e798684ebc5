// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace MastercamExtensions.Infrastructure
{
    /// <summary>
    /// Calls a handler when a named property of the source raises PropertyChanged.
    /// </summary>
    public class PropertyObserver<TSource> where TSource : INotifyPropertyChanged
    {
        private readonly TSource source;
        private readonly Dictionary<string, Action<TSource>> handlers = new Dictionary<string, Action<TSource>>();

        public PropertyObserver(TSource source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            this.source = source;
            this.source.PropertyChanged += OnPropertyChanged;
        }

        public PropertyObserver<TSource> RegisterHandler(Expression<Func<TSource, object>> expression, Action<TSource> handler)
        {
            handlers[PropertyName(expression)] = handler;
            return this;
        }

        public PropertyObserver<TSource> UnregisterHandler(Expression<Func<TSource, object>> expression)
        {
            handlers.Remove(PropertyName(expression));
            return this;
        }

        private static string PropertyName(Expression<Func<TSource, object>> expression)
        {
            var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
            return ((MemberExpression)body).Member.Name;
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (handlers.TryGetValue(e.PropertyName ?? string.Empty, out var handler))
            {
                handler(source);
            }
        }
    }
}
