// The game shipped part of LitJson's source (JsonDefines.cs, WrapperFactory.cs) beside the library;
// their global copies name the library's wrapper interface unqualified.
global using IJsonWrapper = LitJson.IJsonWrapper;

// Namespaces the game's scripts import but take nothing from (their types came from plug-ins or code not
// shipped); each needs a declaration for the imports to bind. Remove a line when a real type lands there.
namespace Asset { internal static class NamespaceMarker { } }
namespace Att { internal static class NamespaceMarker { } }
namespace Common.Event { internal static class NamespaceMarker { } }
namespace Common.Events { internal static class NamespaceMarker { } }
namespace Common.Net { internal static class NamespaceMarker { } }
namespace Common.Pool.Unity { internal static class NamespaceMarker { } }
namespace Common.ResMgr { internal static class NamespaceMarker { } }
namespace CommonUtils { internal static class NamespaceMarker { } }
namespace CoreGame { internal static class NamespaceMarker { } }
namespace DataCenter { internal static class NamespaceMarker { } }
namespace Engine.Utility { internal static class NamespaceMarker { } }
namespace Events { internal static class NamespaceMarker { } }
namespace GameProto { internal static class NamespaceMarker { } }
namespace Ixlarel.Asset.ResLoad { internal static class NamespaceMarker { } }
namespace KPI { internal static class NamespaceMarker { } }
namespace Loader { internal static class NamespaceMarker { } }
namespace LuaInterface { internal static class NamespaceMarker { } }
namespace Maths { internal static class NamespaceMarker { } }
namespace Mono.Xml { internal static class NamespaceMarker { } }
namespace ProtoMessage { internal static class NamespaceMarker { } }
namespace ProtoNetWorkManager { internal static class NamespaceMarker { } }
namespace ProtoObject { internal static class NamespaceMarker { } }
namespace ProtoTypeBasic { internal static class NamespaceMarker { } }
namespace ProtocalDtechnologyTree { internal static class NamespaceMarker { } }
namespace Protocol { internal static class NamespaceMarker { } }
namespace Stage { internal static class NamespaceMarker { } }
namespace StageSystem { internal static class NamespaceMarker { } }
namespace UIDefine { internal static class NamespaceMarker { } }
namespace UnityCommon.FrameWork { internal static class NamespaceMarker { } }
namespace UnityCommon.OpenApi { internal static class NamespaceMarker { } }
namespace UnitySampleAssets.ImageEffects { internal static class NamespaceMarker { } }
namespace UnitySteer { internal static class NamespaceMarker { } }
