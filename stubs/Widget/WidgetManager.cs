// Stand-in for eeGames.Widget.WidgetManager: the scene's widgets (inactive until pushed) and their stack.
using System.Collections.Generic;
using UnityEngine;

namespace eeGames.Widget {
    public class WidgetManager : MonoBehaviour {
        public static WidgetManager Instance;
        public List<Widget> widgets = new List<Widget>();
        public WidgetName oldWidgetName;
        List<Widget> stack = new List<Widget>();

        public int nowStackSize {
            get { return stack.Count; }
        }

        void Awake() {
            Instance = this;
        }

        public void Push(WidgetName id, bool isPlayHideTween = true, bool lastActive = false, bool lastInteractive = false, bool firstChild = false) {
            Widget widget = widgets.Find(w => w.Id == id);
            Widget top = GetTopWidget();
            oldWidgetName = top != null ? top.Id : WidgetName.none;
            if (top != null && !lastActive) Hide(top);
            stack.Remove(widget);
            stack.Add(widget);
            Show(widget);
        }

        public void Pop(bool isPlayHideTween = true) {
            Widget top = GetTopWidget();
            if (top == null) {
                Debug.Log("WidgetManager: the stack is empty");
                return;
            }
            stack.Remove(top);
            Hide(top);
            if (GetTopWidget() != null) Show(GetTopWidget());
        }

        static void Show(Widget widget) {
            widget.gameObject.SetActive(true);
            widget.OnShow.Invoke();
        }

        static void Hide(Widget widget) {
            widget.OnHide.Invoke();
            widget.gameObject.SetActive(false);
        }

        public Widget GetWidget(WidgetName id) {
            return stack.Find(w => w.Id == id);
        }

        public Widget GetTopWidget() {
            return stack.Count > 0 ? stack[stack.Count - 1] : null;
        }

        public bool CheckTopWidget(WidgetName id) {
            return GetTopWidget() != null && GetTopWidget().Id == id;
        }

        public void SetPopOver(WidgetName id) {
            stack.Remove(GetWidget(id));
        }

        internal void Remove(Widget widget) {
            widgets.Remove(widget);
            stack.Remove(widget);
        }
    }
}
