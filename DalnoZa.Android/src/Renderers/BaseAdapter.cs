/*
 * RecyclerView adapter base that passes a click on to the overridable OnClick only when at least
 * ClickTimeDebounceMs have passed since the last accepted click.
 */
using AndroidX.RecyclerView.Widget;
using Java.Lang;

namespace DalnoZa.Android.Renderers
{
    /// <summary>
    /// Base adapater that prevents double clicks with a basic debounce mechanism.
    /// </summary>
    public abstract class BaseAdapter : RecyclerView.Adapter
    {
        public const long ClickTimeDebounceMs = 1000;
        private long _lastClickTime;


        protected void OnClickWithDebounce(int position)
        {
            var currentTime = JavaSystem.CurrentTimeMillis();
            var elapsed = currentTime - _lastClickTime;

            // Ignored clicks leave _lastClickTime unchanged, so the window is counted from the
            // last accepted click. After an accepted click at 5000 ms, clicks at 5400 and 5900 are
            // dropped and one at 6000 passes.
            if (elapsed < ClickTimeDebounceMs)
            {
                return;
            }

            _lastClickTime = currentTime;
            OnClick(position);
        }

        protected virtual void OnClick(int position)
        {
        }
    }
}
