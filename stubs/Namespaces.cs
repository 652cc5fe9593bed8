// Stand-ins for three store assets that the scripts name only in using lines: DOTween
// (DG.Tweening), Unity's Standard Assets (UnityStandardAssets.Effects) and EasyRoads3D.
namespace DG.Tweening { }

namespace UnityStandardAssets.Effects { }

namespace EasyRoads3D { }
