// Stand-in for the ad plug-ins: DorbeVan, the game's banner helper, shows no ad and only prints the
// request. The other namespaces are named by the game's `using` lines alone; each holds an internal
// marker, since a namespace with no type can't be named from another assembly.
using UnityEngine;

public static class DorbeVan
{
    public enum TeldetixAdPostion { Default, BottomRight, BOTTOM_RIGHT, BottomCenter, BOTTOM_CENTER, MiddleBottom, centerBottom, POSITION_TOP_CENTER }

    public static void ShowAddBanner(TeldetixAdPostion position) => Engine.Log("banner asked for at " + position);
}

namespace GoogleMobileAds { class Marker { } }
namespace GoogleMobileAds.Api { class Marker { } }
namespace UnityEngine.Advertisements { class Marker { } }
namespace Spine.Unity { class Marker { } }
namespace tk2dRuntime.TileMap { class Marker { } }
