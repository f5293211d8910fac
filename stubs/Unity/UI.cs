// Stand-in for UnityEngine.UI, UnityEngine.EventSystems and Canvas/CanvasGroup (Unity UI package): property bags; no layout, no drawing, no input processing.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine {
	/// <summary>
	/// UI components as plain property bags: setters store values, and nothing lays out, draws or
	/// raycasts. The behaviour present is Selectable's CanvasGroup walk, Button invoking onClick on
	/// a click, Slider clamping and rounding before notifying, and ScrollRect raising its event on
	/// each set. ExecuteEvents hands an event to each enabled handler component on one object.
	/// </summary>
	[RequireComponent(typeof(RectTransform))]
	public sealed class Canvas : Behaviour {
		public int sortingOrder { get; set; }
		public int sortingLayerID { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public bool overrideSorting { get; set; }
		public float scaleFactor { get; set; } = 1;
	}

	public sealed class CanvasGroup : Behaviour {
		public float alpha { get; set; } = 1;
		public bool interactable { get; set; } = true;
		public bool blocksRaycasts { get; set; } = true;
		public bool ignoreParentGroups { get; set; }
	}

	public sealed class Mesh { }

	public struct UIVertex {
		public Vector3 position;
		public Color32 color;
	}
}

namespace UnityEngine.EventSystems {
	public interface IEventSystemHandler { }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }

	public class UIBehaviour : MonoBehaviour {
		public virtual bool IsActive() => isActiveAndEnabled;
	}

	public class EventSystem : UIBehaviour {
		static EventSystem cur;
		public static EventSystem current {
			get => cur != null ? cur : cur = Object.FindObjectOfType<EventSystem>();
			set => cur = value;
		}
	}

	public class BaseEventData {
		public BaseEventData(EventSystem eventSystem) { }
		public bool used { get; private set; }
		public void Use() { used = true; }
	}

	public class PointerEventData : BaseEventData {
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
		public Vector2 position { get; set; }
		public Vector2 delta { get; set; }
	}

	// Lets the host deliver a pointer event to the handlers on an object, as Unity's input module would.
	public static class ExecuteEvents {
		public delegate void EventFunction<T>(T handler, BaseEventData eventData);
		public static EventFunction<IPointerClickHandler> pointerClickHandler => (h, d) => h.OnPointerClick((PointerEventData)d);
		public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor) where T : IEventSystemHandler {
			bool any = false;
			foreach (Component c in target.comps.ToArray())
				if (c is T h && (!(c is Behaviour b) || b.isActiveAndEnabled)) {
					any = true;
					try {
						functor(h, eventData);
					} catch (Exception e) {
						Debug.LogException(e);
					}
				}
			return any;
		}
	}
}

namespace UnityEngine.UI {
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour {
		public virtual Color color { get; set; } = Color.white;
		public virtual Material material { get; set; }
		public RectTransform rectTransform => (RectTransform)transform;
		public Canvas canvas => GetComponentInParent<Canvas>(true);
		public virtual void SetVerticesDirty() { }
		public virtual void SetNativeSize() { }
	}
	public abstract class MaskableGraphic : Graphic { }

	public interface IMeshModifier {
		void ModifyMesh(Mesh mesh);
		void ModifyMesh(VertexHelper verts);
	}

	// The vertices of a graphic's mesh; nothing builds one here, as nothing is drawn.
	public class VertexHelper {
		readonly System.Collections.Generic.List<UIVertex> vertices = new System.Collections.Generic.List<UIVertex>();
		public int currentVertCount => vertices.Count;
		public void PopulateUIVertex(ref UIVertex vertex, int i) => vertex = vertices[i];
		public void SetUIVertex(UIVertex vertex, int i) => vertices[i] = vertex;
	}

	public class Image : MaskableGraphic {
		public enum Type { Simple, Sliced, Tiled, Filled }
		public Sprite sprite { get; set; }
		public Type type { get; set; }
		public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
		float fill = 1;
		public bool preserveAspect { get; set; }
	}

	public class RawImage : MaskableGraphic {
		public Texture texture { get; set; }
	}

	public class Text : MaskableGraphic {
		public virtual string text { get; set; } = "";
		public int fontSize { get; set; } = 14;
	}

	public class Selectable : UIBehaviour {
		public bool interactable { get; set; } = true;
		public Graphic targetGraphic { get; set; }
		public Image image { get => targetGraphic as Image; set => targetGraphic = value; }
		public virtual bool IsInteractable() {
			if (!interactable) return false;
			for (Transform t = transform; t != null; t = t.parent) {
				CanvasGroup g = t.GetComponent<CanvasGroup>();
				if (g != null && g.enabled) {
					if (!g.interactable) return false;
					if (g.ignoreParentGroups) break;
				}
			}
			return true;
		}
	}

	public class Button : Selectable, IPointerClickHandler {
		[Serializable] public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
		public virtual void OnPointerClick(PointerEventData eventData) {
			if (IsActive() && IsInteractable()) onClick.Invoke();
		}
	}

	public class Slider : Selectable {
		[Serializable] public class SliderEvent : UnityEvent<float> { }
		float val;
		/// <summary>
		/// Changing minValue or maxValue here leaves the current value as it is; Unity re-clamps
		/// the value to the new range.
		/// </summary>
		public float minValue { get; set; }
		public float maxValue { get; set; } = 1;
		public bool wholeNumbers { get; set; }
		public SliderEvent onValueChanged { get; set; } = new SliderEvent();
		public RectTransform fillRect { get; set; }
		public float value { get => val; set => Set(value, true); }
		void Set(float v, bool notify) {
			v = Mathf.Clamp(v, minValue, maxValue);
			if (wholeNumbers) v = Mathf.Round(v);
			if (v == val) return;
			val = v;
			if (notify) onValueChanged.Invoke(v);
		}
	}

	public class ScrollRect : UIBehaviour {
		[Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
		Vector2 normPos;
		public RectTransform content { get; set; }
		public bool horizontal { get; set; } = true;
		public bool vertical { get; set; } = true;
		public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();
		/// <summary>
		/// Raises onValueChanged at once on every set, even for an equal value; Unity moves the
		/// content and raises the event from LateUpdate, and only when the position changed.
		/// </summary>
		public Vector2 normalizedPosition { get => normPos; set { normPos = value; onValueChanged.Invoke(value); } }
		public float horizontalNormalizedPosition { get => normPos.x; set => normalizedPosition = new Vector2(value, normPos.y); }
		public float verticalNormalizedPosition { get => normPos.y; set => normalizedPosition = new Vector2(normPos.x, value); }
	}

	public class CanvasScaler : UIBehaviour {
		public float matchWidthOrHeight { get; set; }
		public float scaleFactor { get; set; } = 1;
	}

	public abstract class LayoutGroup : UIBehaviour { }
	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup {
		public float spacing { get; set; }
	}
	public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
	public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
	public class GridLayoutGroup : LayoutGroup {
		public Vector2 cellSize { get; set; } = new Vector2(100, 100);
		public Vector2 spacing { get; set; }
	}

	public class LayoutElement : UIBehaviour {
		public bool ignoreLayout { get; set; }
		public float preferredWidth { get; set; } = -1;
		public float preferredHeight { get; set; } = -1;
	}

	[RequireComponent(typeof(Canvas))]
	public class GraphicRaycaster : UIBehaviour { }
	public class ContentSizeFitter : UIBehaviour { }
	public class Mask : UIBehaviour { }
}
