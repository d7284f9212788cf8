// Protobuf packages that src names only in using directives; they hold no type the client uses.
namespace PBBattleShip { }
namespace PBReplay { }
namespace PBServerData { }
namespace PBShop { }
namespace PBSets { }
namespace PBHarbor { }
namespace PBFriend { }
namespace PBContest { }
namespace PBJYSdk { }
