/*
 * Declares the protobuf-net enum attr_op_main with forty members numbered 1 to 40 without gaps.
 * Each member carries a ProtoEnum attribute that repeats its name and number. No member has the
 * value 0, so default(attr_op_main) is an unnamed value: it matches no case label and ToString
 * prints it as "0".
 */
namespace PBUser
{   
    /// <summary>
    /// The contract Name equals the C# type name, so the schema and the C# enum use the same
    /// identifier.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"attr_op_main")]
    public enum attr_op_main
    {
            
      /// <summary>
      /// Numbering starts at 1. Because 1 to 40 has no gaps, an integer n cast to attr_op_main is a
      /// named member exactly when 1 &lt;= n &lt;= 40. For example, 41 or 0 is not.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"aom_fight", Value=1)]
      aom_fight = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_befight", Value=2)]
      aom_befight = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_gm", Value=3)]
      aom_gm = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_move", Value=4)]
      aom_move = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_system", Value=5)]
      aom_system = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_ship", Value=6)]
      aom_ship = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_plane", Value=7)]
      aom_plane = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_gun", Value=8)]
      aom_gun = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_pilot", Value=9)]
      aom_pilot = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_rename", Value=10)]
      aom_rename = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_reseticon", Value=11)]
      aom_reseticon = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_lottery", Value=12)]
      aom_lottery = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_produceplane", Value=13)]
      aom_produceplane = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_collection", Value=14)]
      aom_collection = 14,
            
      /// <summary>
      /// Members with guild in the name sit at 15–17, 21, 32–35 and 37, so no single numeric range
      /// selects all of them.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"aom_create_guild", Value=15)]
      aom_create_guild = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_guild_group", Value=16)]
      aom_guild_group = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_guild_name", Value=17)]
      aom_guild_name = 17,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_chat", Value=18)]
      aom_chat = 18,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_mail", Value=19)]
      aom_mail = 19,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_skill", Value=20)]
      aom_skill = 20,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_guild_leader", Value=21)]
      aom_guild_leader = 21,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_task", Value=22)]
      aom_task = 22,
            
      /// <summary>
      /// The two aom_buy_ members are 23 and 24, adjacent values.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"aom_buy_fuel", Value=23)]
      aom_buy_fuel = 23,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_buy_item", Value=24)]
      aom_buy_item = 24,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_charge", Value=25)]
      aom_charge = 25,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_fight_value", Value=26)]
      aom_fight_value = 26,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_card_help", Value=27)]
      aom_card_help = 27,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_repair_hangar", Value=28)]
      aom_repair_hangar = 28,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_activity", Value=29)]
      aom_activity = 29,
            
      /// <summary>
      /// The two factory members are 30 and 31, adjacent values.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"aom_factorylevelup", Value=30)]
      aom_factorylevelup = 30,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_factoryproduct", Value=31)]
      aom_factoryproduct = 31,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_guildshop", Value=32)]
      aom_guildshop = 32,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_guild_gavecard", Value=33)]
      aom_guild_gavecard = 33,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_guild_garrison", Value=34)]
      aom_guild_garrison = 34,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_guild_helpcd", Value=35)]
      aom_guild_helpcd = 35,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_honor", Value=36)]
      aom_honor = 36,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_guildShip", Value=37)]
      aom_guildShip = 37,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_firstpay", Value=38)]
      aom_firstpay = 38,
            
      [global::ProtoBuf.ProtoEnum(Name=@"aom_codereward", Value=39)]
      aom_codereward = 39,
            
      /// <summary>
      /// This is the highest member, and it has no trailing comma. A new member would take 41 with
      /// a matching ProtoEnum Value, and needs a comma added after aom_planeclothes.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"aom_planeclothes", Value=40)]
      aom_planeclothes = 40
    }
  
}
