// Stand-in for engine namespaces the scripts import but take nothing from (UnityEngine.UI, .SceneManagement, .EventSystems, UnityEngineInternal).
namespace UnityEngine.UI { internal static class NamespaceMarker { } }
namespace UnityEngine.SceneManagement { internal static class NamespaceMarker { } }
namespace UnityEngine.EventSystems { internal static class NamespaceMarker { } }
namespace UnityEngineInternal { internal static class NamespaceMarker { } }
