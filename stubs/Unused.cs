// Stand-ins for two namespaces that src/ imports and never uses: the Anti-Cheat Toolkit's
// obscured types and Unity's UI.
namespace CodeStage.AntiCheat.ObscuredTypes { }

namespace UnityEngine.UI { }
