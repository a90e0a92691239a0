// Stand-in for Unity's UI, TextMeshPro and Input System packages: only what the scripts call.
namespace UnityEngine.UI { public class Button : Component { public UnityEvent onClick = new(); } }

namespace TMPro { public class TMP_Text : UnityEngine.Component { public string text; } }

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        public record struct CallbackContext(object value)
        {
            /// <summary>
            /// This only casts the stored value, unlike Unity, which reads it from the bound
            /// control.
            /// </summary>
            public T ReadValue<T>() => (T)value;
        }
    }
}

namespace UnityEngine.SceneManagement { }
