/*
 * Error codes sent as protobuf enum values. Only the numbers travel on the wire, not the names, so
 * changing a number breaks decoding.
 */
namespace ProtoNetWorkMessage
{
  [global::ProtoBuf.ProtoContract(Name=@"ProtoErrorCode")]
  public enum ProtoErrorCode
  {
    ERROR_GOLD_LACK = 1,
    ERROR_BIND_COIN_LACK = 2,
    ERROR_ROLE_LEVEL_TOO_LOW = 3,
    PACKAGE_ITEM_FAIL = 4,
    STONE_EQUIP_DEF_NOT_FOUND = 5,
    STONE_REMOVE_EQUIP_NUMBER_ERROR = 6,
    STONE_INLAY_EQUIP_LEVEL_TOO_LOW = 7,
    STONE_INLAY_NO_COIN = 8,
    STONE_INLAY_NO_GOLD = 9
  }
}
