/*
 * Base for popup pages: hooks around the appearing and disappearing animations, which do nothing
 * or return a completed task unless overridden, and whether the back button is allowed, which is
 * true unless overridden.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DalnoZa.Views
{
    public class PopupView : BaseView
    {
        public virtual void BeforeAppearingAnimation() { }
        public virtual Task AppearingAnimation() { return Task.CompletedTask; }
        public virtual void AfterAppearingAnimation() { }

        public virtual void BeforeDisappearingAnimation() { }
        public virtual Task DisappearingAnimation() { return Task.CompletedTask; }
        public virtual void AfterDisappearingAnimation() { }

        public virtual bool AllowBackButton() { return true; }
    }
}
