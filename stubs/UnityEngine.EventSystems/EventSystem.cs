// Stand-in for UnityEngine.EventSystems.EventSystem, written for this project: it only keeps the
// selected object.
namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; internal set; } = new EventSystem();

        GameObject selectedObject;

        public void SetSelectedGameObject(GameObject selected)
        {
            selectedObject = selected;
        }
    }
}
