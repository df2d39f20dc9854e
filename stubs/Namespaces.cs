// Stand-ins for the Facebook SDK (Facebook.Unity), Unity IAP (UnityEngine.Purchasing) and Unity's event
// system (UnityEngine.EventSystems). src/ names these namespaces in using directives but calls no member
// of theirs, so they are only declared.
namespace Facebook.Unity
{
}

namespace UnityEngine.Purchasing
{
}

namespace UnityEngine.EventSystems
{
}
