// Stand-in for the Unity engine's UI (UnityEngine.UI) and event interfaces (UnityEngine.EventSystems).
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Slider : Behaviour {
		/// <summary>
		/// Unclamped here; Unity clamps Slider.value to its range, 0 to 1 by default.
		/// </summary>
		public float value;
	}
}

namespace UnityEngine.EventSystems {
	public class BaseEventData { }

	public class PointerEventData : BaseEventData { }

	public interface IPointerDownHandler { void OnPointerDown (PointerEventData eventData); }

	public interface IPointerUpHandler { void OnPointerUp (PointerEventData eventData); }

	public interface IPointerClickHandler { void OnPointerClick (PointerEventData eventData); }

	public interface IPointerEnterHandler { void OnPointerEnter (PointerEventData eventData); }

	public interface IPointerExitHandler { void OnPointerExit (PointerEventData eventData); }

	public interface ISelectHandler { void OnSelect (BaseEventData eventData); }
}
