// Stand-in for Unity's UI and event system, not their code: an Image shows a sprite, a Button may be made
// not interactable, and the event system says whether the host's tap is over the UI.
using System.Linq;

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Button : Behaviour {
		public bool interactable = true;
	}
}

namespace UnityEngine.EventSystems {
	public class EventSystem : Behaviour {
		internal static bool over_ui;

		public static EventSystem current => GameObject.all<EventSystem>().FirstOrDefault();

		public bool IsPointerOverGameObject() => over_ui;
		public bool IsPointerOverGameObject(int pointerId) => over_ui;
	}
}
