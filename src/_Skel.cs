using UnityEngine;
public class UIInterfaceFactoryMyRanking : MonoBehaviour {}
public class UIInterfaceFactoryMain : MonoBehaviour {}
public class UIInterfaceFactoryMailBox : MonoBehaviour {}
public class UIInterfaceFactoryLabState : MonoBehaviour {}
public class UIInterfaceFactoryLabListItem : MonoBehaviour {}
public class UIInterfaceFactoryInviteRoom : MonoBehaviour {}
public class UIInterfaceFactoryFriends : MonoBehaviour {}
public class UIInterfaceFactoryDailyReward : MonoBehaviour {}
public class UIInterfaceFactoryCardState : MonoBehaviour {}
public class UIInterfaceFactoryCardListItem : MonoBehaviour {}
public class UIInterfaceFactoryAchieveState : MonoBehaviour {}
public class UIInterfaceFactoryAchieveListItem : MonoBehaviour {}
public class UIInterfaceFactoryDailyRewardItem : MonoBehaviour {}
public class GoldenTruckManager : MonoBehaviour {}
public class GameStage : MonoBehaviour {}
public class DummyObject : MonoBehaviour {}
public class CameraManager : MonoBehaviour {}
public class ActiveModelManager : MonoBehaviour {}
public class ChartBoostManager : MonoBehaviour {}
namespace Pathfinding { public class Path {} public class GridGraph {} public class NavGraph {} }
public class Seeker : MonoBehaviour {}
public class AstarPath : MonoBehaviour {}
namespace Prime31 { public class GooglePurchase {} public class GoogleSkuInfo {} public class Utils {} }
public class GoogleIAB {}
public class GoogleIABManager {}
public partial class UIInterfaceShopButton { [System.Serializable] public class ItemButton {} }
public partial class Server { private void AttachRoomHandlers() {} private void UpdateRoom() {} public class RoomMember {} }
