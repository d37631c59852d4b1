// Stand-in for eeGames.Widget.Widget: a panel that the WidgetManager shows and hides.
using UnityEngine;
using UnityEngine.Events;

namespace eeGames.Widget {
    public class Widget : MonoBehaviour {
        public WidgetName Id;
        public UnityEvent OnShow = new UnityEvent();
        public UnityEvent OnHide = new UnityEvent();

        protected virtual void Awake() {
        }

        public void DestroyWidget() {
            if (WidgetManager.Instance != null) WidgetManager.Instance.Remove(this);
        }
    }
}
