/*
 * Makes a UI button toggle a widget: it pops the widget when the widget is already on top of the
 * stack, and pushes it otherwise. WidgetPushData stores the push arguments as serialized fields
 * and passes them to WidgetManager.Push. Reset fills button from the same GameObject, and Start
 * adds the click handler, so button must be set by then.
 */
using UnityEngine;
using eeGames.Widget;
using UnityEngine.UI;



public class WidgetButton : MonoBehaviour {
    [System.Serializable]
    public class WidgetPushData {
        public WidgetName id;
        public bool lastActive;
        public bool lastInteractive;
        public bool firstChild;
        public WidgetPushData widgetData;
        public bool isPlayHideTween = true;
        /// <summary>
        /// By default it targets DailyPanel with the hide tween on and all other flags false.
        /// </summary>
        public WidgetPushData(WidgetName id = WidgetName.DailyPanel, bool isPlayHideTween = true, bool lastActive = false, bool lastInteractive = false, bool firstChild = false) {
            this.id = id;
            this.isPlayHideTween = isPlayHideTween;
            this.lastActive = lastActive;
            this.lastInteractive = lastInteractive;
            this.firstChild = firstChild;
        }

        public void Push() {
            WidgetManager.Instance.Push(id, isPlayHideTween, lastActive, lastInteractive, firstChild);
        }

        public string ToString() {
            return string.Format("{0}, {1}, {2}, {3}, {4}", id, isPlayHideTween, lastActive, lastInteractive, firstChild);
        }
    }
    public WidgetPushData widgetData;

    public Button button;

    // Use this for initialization

    public void Reset() {
        button = gameObject.GetComponent<Button>();
    }

    void Start() {
        button.onClick.AddListener(OnButtonClick);
    }

    // Update is called once per frame
    void Update() {

    }

    public void OnButtonClick() {
        if (CheckTopWidget(widgetData.id)) {
            OnPopClick();
        } else {
            OnPushClick();
        }
    }

    public static bool CheckTopWidget(WidgetName id) {
        return WidgetManager.Instance.CheckTopWidget(id);
    }

    public void OnPushClick() {
        widgetData.Push();
    }

    public void OnPopClick() {
        // Pops only when the stack holds at least one widget, so a click on an empty stack does
        // nothing.
        if (WidgetManager.Instance.nowStackSize >= 1) {
            WidgetManager.Instance.Pop(true);
            UITween.HideTween("dailyBtn");
        }
    }

    public void ChechTweenOverButtonState() {
        // When the top widget's GameObject is inactive, its pop is marked over by Id.
        if (WidgetManager.Instance.nowStackSize >= 1 && !WidgetManager.Instance.GetTopWidget().gameObject.activeSelf) {
            WidgetManager.Instance.SetPopOver(WidgetManager.Instance.GetTopWidget().Id);
        }
    }



}
