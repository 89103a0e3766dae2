/*
 * Marks a class with the view type it pairs with; a null type throws ArgumentNullException when
 * the attribute is read.
 */
using System;

namespace DalnoZa.Views
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ViewTypeAttribute : Attribute
    {
        public Type ViewType { get; private set; }

        public ViewTypeAttribute(Type viewType)
        {
            ViewType = viewType ?? throw new ArgumentNullException(nameof(viewType));
        }
    }
}
