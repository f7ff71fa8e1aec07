// Stand-in for Unity's UI button: a click reaches onClick only while interactable and shown.
namespace UnityEngine.UI;

public class Button : Component
{
    public bool interactable = true;
    public System.Action onClick;
    /// <summary>
    /// A null onClick throws here; a Unity button with no listeners does nothing.
    /// </summary>
    public void Click() { if (interactable && gameObject.activeSelf) onClick(); }
}
