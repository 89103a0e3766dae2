/*
 * Checks the bound EditPolygonImageView's drag event from the Java side. Adding a handler leaves a
 * listener that the view holds through a weak reference in a private field. A call on that
 * listener reaches the handler with its flag, and removing the last handler clears the field.
 */
using System;
using System.Reflection;
using Net.Lanmeno.Snap.UI;
using Xunit;

namespace DalnoZa.Tests.Bindings
{
    public class ListenerEventTests
    {
        [Fact]
        public void JavaListenerCallReachesTheEventWithItsFlagUntilTheLastHandlerGoes()
        {
            var view = new EditPolygonImageView(global::Android.App.Application.Context, null);
            var field = typeof(EditPolygonImageView).GetField("weak_implementor_SetEditPolygonDragListener", BindingFlags.NonPublic | BindingFlags.Instance);
            bool? selected = null;
            EventHandler<EditPolygonImageView.EditPolygonDragEventArgs> handler = (sender, e) => selected = e.IsFullPolygonSelected;

            view.EditPolygonDrag += handler;
            // As Java calls the listener the view was given.
            var listener = (EditPolygonImageView.IEditPolygonDragListener)((WeakReference)field.GetValue(view)).Target;
            listener.OnPolygonSelectedStateChanged(true);
            Assert.True(selected);

            view.EditPolygonDrag -= handler;
            // The field itself becomes null, not a weak reference to a dead listener.
            Assert.Null(field.GetValue(view));
        }
    }
}
